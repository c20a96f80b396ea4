/*
 * Converts one role record between its fields and a TDR byte stream, and renders it as text. The
 * record holds bytes, Int32 values, a UInt64, a UInt32, a nested stHuntPos and a counted list of
 * up to 10 award index bytes. The byte-array overloads of pack, unpack and load validate the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads, which walk
 * the fields in one fixed order and stop at the first error code. stHuntPos goes through its own
 * pack, unpack, load or visualize with the same arguments. load calls disableEndian first and
 * reads all 10 award bytes, whereas pack and unpack move only bAwardNum of them.
 */
using System;
namespace net
{
	public class RoleTreasureMapData : IPackable, IUnpackable,tsf4g_csharp_interface 
	{
		public byte bDailyOpenCount;
		/// <summary>
		/// Stored, written and read as a 4-byte Int32 despite the b prefix, so changing its type
		/// would change the wire layout.
		/// </summary>
		public Int32 bMapOpenTime;
		public byte bMapType;
		public byte bMapEventType;
		public byte bMapStatus;
		public Int32 iMapAwardId;
		public Int32 iPWorldID;
		public ulong ullPWorldInstID;
		public uint dwPWorldZoneID;
		public Int32 iPWorldOpenTime;
		/// <summary>
		/// Also an Int32 on the wire through writeInt32 and readInt32, and printed in decimal like
		/// the other Int32 fields.
		/// </summary>
		public Int32 bDailyEnterTeammatePworldCount;
		public byte bRefreshGatherNpcFlag;
		public Int32 iRefreshGatherNpcTime;
		public byte bHuntCountryID;
		public Int32 iHuntMapStaticID;
		/// <summary>
		/// Created by the constructor; pack, unpack, load and visualize all call into it directly,
		/// so it must be non-null whenever any of them runs.
		/// </summary>
		public XGPosition stHuntPos;
		/// <summary>
		/// Count of leading aAwardIndexList bytes that pack, unpack and visualize process; values
		/// above 10 are rejected with TDR_ERR_REFER_SURPASS_COUNT, and because it is a byte it can
		/// never be negative, so there is no lower-bound check.
		/// </summary>
		public byte bAwardNum;
		/// <summary>
		/// Ten bytes from the constructor; unpack reallocates it to exactly bAwardNum bytes only
		/// when it is shorter, and load reallocates it to 10 bytes when it is shorter than 10.
		/// </summary>
		public byte [] aAwardIndexList;
	
		/// <summary>
		/// Creates the nested position and the 10-byte award list so a new record can be packed,
		/// unpacked or loaded without further setup.
		/// </summary>
		public RoleTreasureMapData()
		{
			stHuntPos=new XGPosition();
			aAwardIndexList = new byte[10];
	
		}
	
		//publconst base version of this data struct. it is negotiated by GSVR and GSCL
		//while archiving into DB, this field should be written. in the future read, read this first to determine exact cut version
		public static readonly uint BASEVERSION = 1;
		//const current version of this data struct. used for single VC compile only
		public static readonly uint CURRVERSION = 1;
	
		
		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field; allocation happens in the constructor.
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
			// Rejects a null or empty array, or a size larger than the array; a smaller size is
			// accepted and passed on to the write buffer.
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
				// buffer and usedSize are written back only on success; after a failure the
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
			//pack entry bDailyOpenCount
			iRet = destBuf.writeUInt8( bDailyOpenCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bMapOpenTime
			iRet = destBuf.writeInt32( bMapOpenTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bMapType
			iRet = destBuf.writeUInt8( bMapType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bMapEventType
			iRet = destBuf.writeUInt8( bMapEventType );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bMapStatus
			iRet = destBuf.writeUInt8( bMapStatus );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iMapAwardId
			iRet = destBuf.writeInt32( iMapAwardId );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iPWorldID
			iRet = destBuf.writeInt32( iPWorldID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry ullPWorldInstID
			iRet = destBuf.writeUInt64( ullPWorldInstID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry dwPWorldZoneID
			iRet = destBuf.writeUInt32( dwPWorldZoneID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iPWorldOpenTime
			iRet = destBuf.writeInt32( iPWorldOpenTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bDailyEnterTeammatePworldCount
			iRet = destBuf.writeInt32( bDailyEnterTeammatePworldCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bRefreshGatherNpcFlag
			iRet = destBuf.writeUInt8( bRefreshGatherNpcFlag );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iRefreshGatherNpcTime
			iRet = destBuf.writeInt32( iRefreshGatherNpcTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bHuntCountryID
			iRet = destBuf.writeUInt8( bHuntCountryID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry iHuntMapStaticID
			iRet = destBuf.writeInt32( iHuntMapStaticID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry stHuntPos
			iRet = stHuntPos.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//pack entry bAwardNum
			iRet = destBuf.writeUInt8( bAwardNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// bAwardNum is written before it is range-checked, so a rejected count still leaves
			// its byte in the output.
			if(10 < bAwardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//pack entry aAwardIndexList
			if(aAwardIndexList.Length < bAwardNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Writes only bAwardNum entries, one byte each; for example, bAwardNum 3 writes
			// aAwardIndexList[0] to [2], adding 3 bytes after the count byte.
			for (int i=0;i<bAwardNum; ++i) 
			{
				iRet = destBuf.writeUInt8(aAwardIndexList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
	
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
			//unpack entry bDailyOpenCount
			iRet = srcBuf.readUInt8(ref bDailyOpenCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapOpenTime
			iRet = srcBuf.readInt32(ref bMapOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapType
			iRet = srcBuf.readUInt8(ref bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapEventType
			iRet = srcBuf.readUInt8(ref bMapEventType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapStatus
			iRet = srcBuf.readUInt8(ref bMapStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iMapAwardId
			iRet = srcBuf.readInt32(ref iMapAwardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iPWorldID
			iRet = srcBuf.readInt32(ref iPWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry ullPWorldInstID
			iRet = srcBuf.readUInt64(ref ullPWorldInstID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry dwPWorldZoneID
			iRet = srcBuf.readUInt32(ref dwPWorldZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iPWorldOpenTime
			iRet = srcBuf.readInt32(ref iPWorldOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bDailyEnterTeammatePworldCount
			iRet = srcBuf.readInt32(ref bDailyEnterTeammatePworldCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bRefreshGatherNpcFlag
			iRet = srcBuf.readUInt8(ref bRefreshGatherNpcFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iRefreshGatherNpcTime
			iRet = srcBuf.readInt32(ref iRefreshGatherNpcTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bHuntCountryID
			iRet = srcBuf.readUInt8(ref bHuntCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iHuntMapStaticID
			iRet = srcBuf.readInt32(ref iHuntMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry stHuntPos
			iRet = stHuntPos.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bAwardNum
			iRet = srcBuf.readUInt8(ref bAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// bAwardNum already holds the value read when this check rejects it, so the object
			// keeps a count above 10 after the error.
			if(10 < bAwardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//unpack entry aAwardIndexList
			if (aAwardIndexList.Length < bAwardNum)
			{
				aAwardIndexList = new byte[bAwardNum];
			}
			// Bytes at index bAwardNum and above keep their previous values, so data from earlier
			// use can remain there.
			for (int i=0;i<bAwardNum; ++i) 
			{
				iRet = srcBuf.readUInt8(ref aAwardIndexList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
	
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
		/// order as unpack, using load for the nested record.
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
			//unpack entry bDailyOpenCount
			iRet = srcBuf.readUInt8(ref bDailyOpenCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapOpenTime
			iRet = srcBuf.readInt32(ref bMapOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapType
			iRet = srcBuf.readUInt8(ref bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapEventType
			iRet = srcBuf.readUInt8(ref bMapEventType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bMapStatus
			iRet = srcBuf.readUInt8(ref bMapStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iMapAwardId
			iRet = srcBuf.readInt32(ref iMapAwardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iPWorldID
			iRet = srcBuf.readInt32(ref iPWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry ullPWorldInstID
			iRet = srcBuf.readUInt64(ref ullPWorldInstID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry dwPWorldZoneID
			iRet = srcBuf.readUInt32(ref dwPWorldZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iPWorldOpenTime
			iRet = srcBuf.readInt32(ref iPWorldOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bDailyEnterTeammatePworldCount
			iRet = srcBuf.readInt32(ref bDailyEnterTeammatePworldCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bRefreshGatherNpcFlag
			iRet = srcBuf.readUInt8(ref bRefreshGatherNpcFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iRefreshGatherNpcTime
			iRet = srcBuf.readInt32(ref iRefreshGatherNpcTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bHuntCountryID
			iRet = srcBuf.readUInt8(ref bHuntCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry iHuntMapStaticID
			iRet = srcBuf.readInt32(ref iHuntMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry stHuntPos
			iRet = stHuntPos.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry bAwardNum
			iRet = srcBuf.readUInt8(ref bAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//unpack entry aAwardIndexList
			if(aAwardIndexList.Length < 10)
			{
				aAwardIndexList = new byte[10];
			}
			// Reads exactly 10 bytes whatever bAwardNum says; for example, with bAwardNum 2 the
			// stream still carries 10 bytes here, and indices 2 to 9 are filled from it.
			for (int i=0;i<10; ++i) 
			{
				iRet = srcBuf.readUInt8(ref aAwardIndexList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
	
	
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
			
			//print variable bDailyOpenCount
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bDailyOpenCount]","0x{0:x2}",bDailyOpenCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bMapOpenTime
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMapOpenTime]","{0:d}",bMapOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bMapType
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMapType]","0x{0:x2}",bMapType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bMapEventType
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMapEventType]","0x{0:x2}",bMapEventType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bMapStatus
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMapStatus]","0x{0:x2}",bMapStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iMapAwardId
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMapAwardId]","{0:d}",iMapAwardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iPWorldID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPWorldID]","{0:d}",iPWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable ullPWorldInstID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullPWorldInstID]","{0:d}",ullPWorldInstID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable dwPWorldZoneID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwPWorldZoneID]","{0:d}",dwPWorldZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iPWorldOpenTime
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPWorldOpenTime]","{0:d}",iPWorldOpenTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bDailyEnterTeammatePworldCount
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bDailyEnterTeammatePworldCount]","{0:d}",bDailyEnterTeammatePworldCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bRefreshGatherNpcFlag
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bRefreshGatherNpcFlag]","0x{0:x2}",bRefreshGatherNpcFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iRefreshGatherNpcTime
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRefreshGatherNpcTime]","{0:d}",iRefreshGatherNpcTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bHuntCountryID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHuntCountryID]","0x{0:x2}",bHuntCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable iHuntMapStaticID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iHuntMapStaticID]","{0:d}",iHuntMapStaticID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable stHuntPos
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stHuntPos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// A negative indent is passed on unchanged, otherwise the nested record goes one level
			// deeper; indent 0 gives 1, while -1 stays -1.
			if (0 > indent)
				iRet = stHuntPos.visualize(ref destBuf, indent , separator);
			else
				iRet = stHuntPos.visualize(ref destBuf, indent +1 , separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			//print variable bAwardNum
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAwardNum]","0x{0:x2}",bAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Same cap of 10 as pack; on failure the text already holds every field up to and
			// including bAwardNum.
			if(10 < bAwardNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			//print variable aAwardIndexList
	
			iRet=TdrBufUtil.printArray(ref destBuf,indent,separator,"[aAwardIndexList]",bAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
	
			for (int i=0; i<bAwardNum; ++i) 
			{
				iRet = destBuf.sprintf("0x{0:x2}",aAwardIndexList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			iRet = destBuf.sprintf("{0}",separator);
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
