/*
 * Holds rank fields and converts them to and from a byte buffer: a type and scope, a start index,
 * up to 10 titles of at most 72 bytes each with one value-type byte per title, a current rank, and
 * up to 100 RankData entries. pack and unpack use a variable layout. In that layout only bTitleCnt
 * titles and type bytes and nRankDataNum entries are sent, and each title is preceded by a 4-byte
 * length. load instead reads a fixed layout of all 10 title slots, all 10 type bytes and all 100
 * entries, whatever the counts say. Each RankData entry is packed, unpacked or loaded by its own
 * method with the same cutVer.
 */
using System;
namespace net
{
	public class CSResGetRankData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public uint dwRankType;
		public byte bRankScope;
		public ushort nStartIdx;
		/// <summary>
		/// Sets how many entries of aszTitleList and aszValueType pack, unpack and visualize use;
		/// each of them rejects a value above 10.
		/// </summary>
		public byte bTitleCnt;
		public byte[][] aszTitleList;
		public byte[] aszValueType;
		public ushort nCurrRank;
		public ushort nRankDataNum;
		public RankData[] astRankDataList;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Gives the byte capacity of one title slot, including the terminating zero. unpack
		/// accepts no longer title length, and load allocates slots of this size.
		/// </summary>
		public static readonly uint LENGTH_aszTitleList = 72;
		/// <summary>
		/// Preallocates the full capacity so that unpack and load fill existing arrays instead of
		/// allocating: 10 title slots of 72 bytes, 10 type bytes and 100 RankData objects.
		/// </summary>
		public CSResGetRankData()
		{
			aszTitleList= new byte[10][] ;
			for( int i=0;i<10;i++ )
			{
				aszTitleList[i] = new byte[72];
			}
			aszValueType= new byte[10] ;
			astRankDataList = new RankData[100] ;
			for( int i=0;i<100;i++ )
			{
				astRankDataList[i] = new RankData();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt32((UInt32)dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = destBuf.writeUInt8((byte)bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = destBuf.writeUInt16((UInt16)nStartIdx);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = destBuf.writeUInt8((byte)bTitleCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			// Titles are written only when bTitleCnt is at most 10 and the array holds at least
			// that many entries.
			if( 10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			if( aszTitleList.GetLength(0)  < bTitleCnt )
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			// Writes each title as a 4-byte length followed by its bytes and a zero terminator.
			// The length slot is reserved first and back-filled once the string is written, so the
			// length includes the terminator: "abc" gives a length of 4 and takes 8 bytes in
			// total.
			for( int i = 0; i < (int)bTitleCnt; i ++ )
			{
				int lenPosOffset = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
				int beginPos = destBuf.getUsedSize();
				int csStringLen = TdrTypeUtil.cstrlen(aszTitleList[i]);
				// A title may have at most 71 bytes before its first zero, so that with the
				// terminator it fits the 72-byte limit that unpack accepts.
				if( csStringLen >= 72 )
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				ret = destBuf.writeCString(aszTitleList[i],csStringLen );
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
				ret = destBuf.writeUInt8( (byte)0 );
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
				int length = destBuf.getUsedSize() - beginPos;	
				// Writes the measured length at the reserved offset, not at the current end of the
				// buffer.
				ret = destBuf.writeUInt32((UInt32)length, lenPosOffset);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
			}


			if( 10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			if( aszValueType.GetLength(0)  < bTitleCnt )
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			// Writes one value-type byte per title, as raw bytes with no length prefix.
			for(int i=0; i<(int)bTitleCnt; ++ i)
			{
				ret = destBuf.writeUInt8((byte)aszValueType[i]);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
			}
			ret = destBuf.writeUInt16((UInt16)nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = destBuf.writeUInt16((UInt16)nRankDataNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			// Writes entries only for the first nRankDataNum slots, at most 100; each RankData
			// packs itself into the same buffer.
			if( 100 < nRankDataNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			if( astRankDataList.GetLength(0)  < nRankDataNum )
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			for(int i=0; i<(int)nRankDataNum; ++i)
			{
				ret = astRankDataList[i].pack(ref destBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the fields in the same order as pack and enforces the same limits. An array that
		/// is too short for the received count is replaced by a new one sized to that count.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt32(ref dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nStartIdx);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bTitleCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			if (10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// With the constructor's 10 slots and the check above, this branch is not taken. If
			// the array was replaced by a shorter one, the new slots start at 1 byte and grow
			// below as lengths arrive.
			if( aszTitleList.GetLength(0) < bTitleCnt)
			{
				aszTitleList= new byte[bTitleCnt][] ;
				for( int i=0;i<bTitleCnt;i++ )
				{
					aszTitleList[i] = new byte[1];
				}
			}
			for(int i = 0;i < bTitleCnt;++i)
			{
				UInt32 length = 0; 
				ret = srcBuf.readUInt32(ref length);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
				// The declared length must fit in the unread part of the buffer. It must also be
				// at least 1, because it includes the terminator, and no more than 72.
				if((int)length > srcBuf.getLeftSize())
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				if( (int)length > aszTitleList[i].GetLength(0) )
				{
					if( (int)length <= LENGTH_aszTitleList )
						aszTitleList[i] = new byte[length];
					else
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if( 1 > length )
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				ret = srcBuf.readCString(ref aszTitleList[i], (int)length);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
				// The last byte read must be the terminator, and no zero may come earlier. For
				// example, a length of 4 carrying "ab" and two zeros gives a cstrlen of 2, plus 1
				// makes 3, which is not 4, so it is rejected.
				if( aszTitleList[i][length-1] != '\0' )
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				int strLength = TdrTypeUtil.cstrlen(aszTitleList[i]) + 1;
				if( strLength != length)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			if (10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Grows aszValueType only when it is shorter than the count; bytes beyond the count in
			// a larger array keep their old contents.
			if( aszValueType.GetLength(0) < bTitleCnt)
			{
				aszValueType= new byte[bTitleCnt] ;
			}
			for(int i=0; i<bTitleCnt; ++ i)
			{
				ret = srcBuf.readUInt8(ref aszValueType[i]);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
			}
			ret = srcBuf.readUInt16(ref nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nRankDataNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			if (100 < nRankDataNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// A shorter entry array is replaced by one holding exactly nRankDataNum new RankData
			// objects. Otherwise the existing objects are reused, and each is refilled by its own
			// unpack.
			if( astRankDataList.GetLength(0) < nRankDataNum)
			{
				astRankDataList= new RankData[nRankDataNum] ;
				for( int i=0;i<nRankDataNum;i++ )
				{
					astRankDataList[i] = new RankData();
				}
			}
			for(int i=0; i<nRankDataNum; ++i)
			{
				ret = astRankDataList[i].unpack(ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads a fixed-size layout that ignores bTitleCnt and nRankDataNum when sizing. After the
		/// 8 header bytes come 10 title slots of 72 bytes each, 10 type bytes and two 16-bit
		/// fields, 742 bytes in all. Then 100 RankData entries follow, each read by RankData.load.
		/// disableEndian is called on the buffer first.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt32(ref dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nStartIdx);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bTitleCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			// Restores 10 slots if the array is shorter, then grows any slot below 72 bytes so
			// that each fixed-width read has room.
			if( aszTitleList.GetLength(0) < 10)
			{
				aszTitleList= new byte[10][] ;
				for( int i=0;i<10;i++ )
				{
					aszTitleList[i] = new byte[1];
				}
			}
			for(int i=0;i<10;++i)
			{
				Int32 length = 72;
				if( length > aszTitleList[i].GetLength(0) )
				{
					aszTitleList[i] = new byte[LENGTH_aszTitleList];
				}
				ret = srcBuf.readCString(ref aszTitleList[i], (int)length);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
			}
			if( aszValueType.GetLength(0) < 10)
			{
				aszValueType= new byte[10] ;
			}
			for(int i=0;i<10;++i)
			{
				ret = srcBuf.readUInt8(ref aszValueType[i]);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
					return ret;
			}
			ret = srcBuf.readUInt16(ref nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nRankDataNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			if( astRankDataList.GetLength(0) < 100)
			{
				astRankDataList= new RankData[100] ;
				for( int i=0;i<100;i++ )
				{
					astRankDataList[i] = new RankData();
				}
			}
			for(int i=0;i<100;++i)
			{
				ret = astRankDataList[i].load(ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints only the counted titles, type bytes and entries, not the spare capacity. The type
		/// bytes follow a printArray header as 0x-prefixed hex pairs and end with one separator
		/// character.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankScope]", "0x{0:x2}", bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nStartIdx]", "{0:d}", nStartIdx);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTitleCnt]", "0x{0:x2}", bTitleCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			if( 10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)bTitleCnt; ++i)
			{

				ret = TdrBufUtil.printString(ref destBuf, indent,separator, "[aszTitleList]", i, aszTitleList[i]);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			if( 10 < bTitleCnt)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			ret = TdrBufUtil.printArray(ref destBuf, indent,separator, "[aszValueType]", (int)bTitleCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for(int i=0; i<(int)bTitleCnt; ++i)
			{	
				ret = destBuf.sprintf("0x{0:x2}", aszValueType[i]);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = destBuf.sprintf( "{0}", separator);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrRank]", "{0:d}", nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRankDataNum]", "{0:d}", nRankDataNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			if( 100 < nRankDataNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)nRankDataNum; ++i)
			{
				// Null slots are skipped, so they produce no output.
				if( null == astRankDataList[i] )
					continue;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankDataList]", i, true);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed to nested entries unchanged; otherwise each entry is
				// indented one level deeper than this record.
				if( 0 > indent )
				{
					ret = astRankDataList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astRankDataList[i].visualize(ref destBuf, indent+1, separator);
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer , int size ,ref UInt32 sizeInfo)
		{
			if( buffer.GetLength(0) == 0|| size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Returns this error; sizeInfo is not assigned.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
