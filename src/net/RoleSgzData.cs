/*
 * Converts one role record between its fields and a TDR byte stream, and renders it as text. The
 * byte-array overloads of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf and pass it to the buffer overloads. Those overloads move the fields in one fixed
 * order shared by all three, and every step returns at the first error code other than
 * TDR_NO_ERROR. pack, unpack and visualize treat stCityReadinessData as a counted array of
 * iCityCount entries (0 to 64), each handled by the entry's own method with the same cutVer. load
 * first calls disableEndian on the read buffer and then reads all 64 entries whatever the count
 * says.
 */
using System;
namespace net
{
	public class RoleSgzData : IPackable, IUnpackable,tsf4g_csharp_interface 
	{
		public ulong ullLegionID;
		public Int32 iLastPreNtfBattleTm;
		public Int32 iLastGetCityMedalTm;
		public Int32 iLastGetManorMedalTm;
		public Int32 iTreaureLevel;
		public Int32 iTreaureLevelTime;
		/// <summary>
		/// Number of leading stCityReadinessData entries that pack, unpack and visualize process;
		/// those methods return TDR_ERR_MINUS_REFER_VALUE below 0 and TDR_ERR_REFER_SURPASS_COUNT
		/// above 64. For example, 3 means only entries 0 to 2 go into the stream.
		/// </summary>
		public Int32 iCityCount;
		/// <summary>
		/// Holds 64 entries from the constructor; unpack replaces it with an array of exactly
		/// iCityCount entries only when it is shorter, and load replaces it with 64 entries when it
		/// is shorter than 64.
		/// </summary>
		public RoleSgzReadinessData[] stCityReadinessData;
		public byte bHasSgzEntry;
		public Int32 iSetReadinessTime;
	
		/// <summary>
		/// Fills all 64 slots up front so a freshly built record can be packed, unpacked or loaded
		/// without allocating entries first.
		/// </summary>
		public RoleSgzData()
		{
			stCityReadinessData = new RoleSgzReadinessData[64];
			for(int i=0; i<64; ++i)
			{
				stCityReadinessData[i] = new RoleSgzReadinessData();
			}
	
		}
	
		//publconst base version of this data struct. it is negotiated by GSVR and GSCL
		//while archiving into DB, this field should be written. in the future read, read this first to determine exact cut version
		public static readonly uint BASEVERSION = 1;
		//const current version of this data struct. used for single VC compile only
		public static readonly uint CURRVERSION = 1;
	
		
		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field; all array setup happens in the constructor.
		/// </summary>
		public TdrError.ErrorType construct()//only construction, without shrink
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
	
		//
		// C# interface functions
		//
		public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; a size smaller than
			// the array is accepted and passed on to the write buffer.
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			//call pack function to pack
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			//write back data
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only on success, so after a failure the
				// caller's usedSize keeps its previous value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//set current version
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
	
			//version check
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//pack entry ullLegionID
			iRet = destBuf.writeUInt64( ullLegionID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iLastPreNtfBattleTm
			iRet = destBuf.writeInt32( iLastPreNtfBattleTm );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iLastGetCityMedalTm
			iRet = destBuf.writeInt32( iLastGetCityMedalTm );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iLastGetManorMedalTm
			iRet = destBuf.writeInt32( iLastGetManorMedalTm );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iTreaureLevel
			iRet = destBuf.writeInt32( iTreaureLevel );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iTreaureLevelTime
			iRet = destBuf.writeInt32( iTreaureLevelTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iCityCount
			iRet = destBuf.writeInt32( iCityCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The count is already written when these range checks run, so a rejected count still
			// leaves its bytes in the output.
			if(0 > iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(64 < iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//pack entry stCityReadinessData
			if(stCityReadinessData.Length < iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iCityCount entries are written; for example, count 2 packs slots 0
			// and 1 and leaves slots 2 to 63 out of the stream.
			for (int i=0;i<iCityCount; ++i) 
			{
				iRet = stCityReadinessData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
			//pack entry bHasSgzEntry
			iRet = destBuf.writeUInt8( bHasSgzEntry );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iSetReadinessTime
			iRet = destBuf.writeInt32( iSetReadinessTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
	
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			//call unpack function to unpack
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			//write back data
			usedSize =  srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Overwrites fields in place as they are read; on an error, fields read before it keep
		/// their new values and later fields keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//set current version
			if(0 == cutVer || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
	
			//version check
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//unpack entry ullLegionID
			iRet = srcBuf.readUInt64(ref ullLegionID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastPreNtfBattleTm
			iRet = srcBuf.readInt32(ref iLastPreNtfBattleTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastGetCityMedalTm
			iRet = srcBuf.readInt32(ref iLastGetCityMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastGetManorMedalTm
			iRet = srcBuf.readInt32(ref iLastGetManorMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iTreaureLevel
			iRet = srcBuf.readInt32(ref iTreaureLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iTreaureLevelTime
			iRet = srcBuf.readInt32(ref iTreaureLevelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iCityCount
			iRet = srcBuf.readInt32(ref iCityCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// iCityCount already holds the value read when these checks fail, so a rejected record
			// leaves an out-of-range count in the object.
			if(0 > iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(64 < iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//unpack entry stCityReadinessData
			if(stCityReadinessData.Length < iCityCount)
			{
				stCityReadinessData = new RoleSgzReadinessData[iCityCount];
				for(int i=0; i<iCityCount; ++i)
				{
					stCityReadinessData[i] = new RoleSgzReadinessData();
				}
			}
			// Entries at index iCityCount and above are left as they were, so values from earlier
			// use can remain there.
			for (int i=0;i<iCityCount; ++i) 
			{
				iRet = stCityReadinessData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
			//unpack entry bHasSgzEntry
			iRet = srcBuf.readUInt8(ref bHasSgzEntry);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iSetReadinessTime
			iRet = srcBuf.readInt32(ref iSetReadinessTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
	
			return iRet;
		}
	
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)//loadFromBuffer
		{
			if (buffer == null
				|| buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			//call load function to load
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			//write back data
			usedSize =  srcBuf.getUsedSize();
			return iRet;
		}
	
		/// <summary>
		/// Calls disableEndian on the read buffer before any read, then follows the same field
		/// order as unpack but without the iCityCount range checks.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//set current version
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			//version check
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//unpack entry ullLegionID
			iRet = srcBuf.readUInt64(ref ullLegionID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastPreNtfBattleTm
			iRet = srcBuf.readInt32(ref iLastPreNtfBattleTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastGetCityMedalTm
			iRet = srcBuf.readInt32(ref iLastGetCityMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iLastGetManorMedalTm
			iRet = srcBuf.readInt32(ref iLastGetManorMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iTreaureLevel
			iRet = srcBuf.readInt32(ref iTreaureLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iTreaureLevelTime
			iRet = srcBuf.readInt32(ref iTreaureLevelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iCityCount
			iRet = srcBuf.readInt32(ref iCityCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry stCityReadinessData
			if(stCityReadinessData.Length < 64)
			{
				stCityReadinessData = new RoleSgzReadinessData[64];
				for(int i = 0; i<64; ++i)
				{
					stCityReadinessData[i] = new RoleSgzReadinessData();
				}
			}
			// Reads all 64 entries through each entry's load whatever iCityCount says, so this
			// layout has a fixed-size array section.
			for (int i=0;i<64; ++i) 
			{
				iRet = stCityReadinessData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
			//unpack entry bHasSgzEntry
			iRet = srcBuf.readUInt8(ref bHasSgzEntry);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iSetReadinessTime
			iRet = srcBuf.readInt32(ref iSetReadinessTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
	
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)//visualizeToBuffer
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out even when visualize fails, so a partial rendering can come
			// back together with the error code.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//print variable ullLegionID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullLegionID]","{0:d}",ullLegionID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iLastPreNtfBattleTm
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLastPreNtfBattleTm]","{0:d}",iLastPreNtfBattleTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iLastGetCityMedalTm
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLastGetCityMedalTm]","{0:d}",iLastGetCityMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iLastGetManorMedalTm
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLastGetManorMedalTm]","{0:d}",iLastGetManorMedalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iTreaureLevel
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTreaureLevel]","{0:d}",iTreaureLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iTreaureLevelTime
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTreaureLevelTime]","{0:d}",iTreaureLevelTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iCityCount
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityCount]","{0:d}",iCityCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Same 0..64 rule as pack; on failure the text already holds every field up to and
			// including iCityCount.
			if(0 > iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(64 < iCityCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//print variable stCityReadinessData
			for (int i=0;i<iCityCount; ++i) 
			{
				// Null slots are skipped without printing their label.
				if(null == stCityReadinessData[i])
				{
					continue;
				}
				// Prints the array label with index i before the entry's own fields.
				iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCityReadinessData]",i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// A negative indent is passed on unchanged, otherwise the entry is nested one
				// level deeper; for example, indent 2 gives the entry indent 3, while -1 stays -1.
				if (0 > indent)
					iRet = stCityReadinessData[i].visualize(ref destBuf, indent , separator);
				else
					iRet = stCityReadinessData[i].visualize(ref destBuf, indent +1 , separator);
	
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
			//print variable bHasSgzEntry
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHasSgzEntry]","{0:d}",bHasSgzEntry);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iSetReadinessTime
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSetReadinessTime]","{0:d}",iSetReadinessTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
	
			return iRet;
		}
	
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo)
		{
			// Rejects an empty array or a size larger than it, then wraps the bytes and asks the
			// buffer overload.
			if (buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so
			// callers get no size value from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
		}
		
	};
}
