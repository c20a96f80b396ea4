/*
 * Two message types serialise their fields to and from byte buffers through the Tdr buffer
 * classes: a world battle record with a leader name and up to five source and five destination
 * country entries, and a family group with up to 75 family indices. Each byte[] overload checks
 * the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the matching buffer
 * overload. pack and unpack use a compact, count-driven layout where only the used array entries
 * travel and strings carry a length prefix. load reads a fixed-size layout that always reads every
 * array slot. visualize writes a text dump, and getSizeInfo is not supported by either type.
 */
using System;
using System.Net.Sockets;
namespace net
{
	/// <summary>
	/// Every pack, unpack, load and visualize method handles the fields in the same order as they
	/// are declared, so a new field has to be added at the same position in all four methods.
	/// </summary>
	public class WorldNanmanBattleData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// The constructor fills both arrays with five non-null entries, so pack can index any
		/// count from 0 to 5 without meeting a null entry.
		/// </summary>
		public WorldNanmanBattleData()
		{
			szLeaderKingName = new byte[48];
			astCountryNanmanBattleSrc = new SrcNanmanBattleData[5];
			for(int i=0;i<5;++i)
			{
				astCountryNanmanBattleSrc[i] = new SrcNanmanBattleData();
			}
			astCountryNanmanBattleDst = new DstNanmanBattleData[5];
			for(int i=0;i<5;++i)
			{
				astCountryNanmanBattleDst[i] = new DstNanmanBattleData();
			}
		}
		
		/// <summary>
		/// Both constants are 4, so after normalisation the only version that passes is 4: a cutVer
		/// of 0 or 9 becomes 4 and is accepted, while 1 to 3 gives TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;
		public uint dwSrcWorldID;
		/// <summary>
		/// This is the largest name buffer unpack will allocate, and the limit includes the
		/// terminating zero byte; pack rejects any string of 48 or more characters so that the
		/// terminator still fits.
		/// </summary>
		public static readonly uint LENGTH_szLeaderKingName = 48;
		public byte[] szLeaderKingName;
		/// <summary>
		/// In pack and unpack, this count decides how many leading entries of
		/// astCountryNanmanBattleSrc are written or read, and it must lie between 0 and 5.
		/// </summary>
		public int iSrcCountryNum;
		public SrcNanmanBattleData[] astCountryNanmanBattleSrc;
		public int iDstCountryNum;
		public DstNanmanBattleData[] astCountryNanmanBattleDst;
		public uint dwInitTime;
		public byte bOccupied;
		public uint dwEndReqTime;
		public uint dwEndResTime;
		public uint dwEndRecvDstTime;
		public int iDropSilverNum;
		public UInt64 ullSrcAttackSet;
		public uint dwSrcActivePlayerNum;
		public uint dwSrcWorldLevelSeal;

		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            
			return iRet;
		}
		/// <summary>
		/// buffer and usedSize change only on success; after any error the caller's values are left
		/// as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		// interface of class TdrWriteBuf
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means "use the current version", and a value newer than this type
			// knows is clamped down to CURRVERSION.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt32(dwSrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// reserve member space for strLeaderKingName
			int strLeaderKingNameReserveHere = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			int iBufUsedSizeBefore_strLeaderKingName = destBuf.getUsedSize();
			int iStrLen4szLeaderKingName = TdrTypeUtil.cstrlen(szLeaderKingName);
			if ( iStrLen4szLeaderKingName >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		
			iRet = destBuf.writeCString( szLeaderKingName, iStrLen4szLeaderKingName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The length counts from just after the placeholder, so it includes the terminator but
			// not the 4-byte prefix.
			int iCopySizeOfstrLeaderKingName = destBuf.getUsedSize() - iBufUsedSizeBefore_strLeaderKingName;
			
			// This call writes at the saved offset of the placeholder rather than appending, so it
			// has to run after the string and terminator are written.
			iRet = destBuf.writeUInt32((uint)iCopySizeOfstrLeaderKingName, strLeaderKingNameReserveHere);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// The count is written before it is checked, so an out-of-range count still leaves 4
			// bytes in destBuf, but the error stops the byte[] overload from reporting them.
			iRet = destBuf.writeInt32(iSrcCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// This check catches a caller who replaced the array with a shorter one, because the
			// loop below indexes up to the count.
			if (this.astCountryNanmanBattleSrc.Length < iSrcCountryNum) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for ( int i1 = 0; i1 < iSrcCountryNum; ++i1  )
			{
				iRet = this.astCountryNanmanBattleSrc[i1].pack( ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = destBuf.writeInt32(iDstCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (this.astCountryNanmanBattleDst.Length < iDstCountryNum) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for ( int i1 = 0; i1 < iDstCountryNum; ++i1  )
			{
				iRet = this.astCountryNanmanBattleDst[i1].pack( ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = destBuf.writeUInt32(dwInitTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bOccupied);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwEndReqTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwEndResTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwEndRecvDstTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iDropSilverNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt64(ullSrcAttackSet);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwSrcActivePlayerNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwSrcWorldLevelSeal);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even on failure, and it then shows how many bytes were
		/// consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0 ) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		// interface of class TdrReadBuf
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readUInt32(ref dwSrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			UInt32 unSizeInfo_strLeaderKingName = 0;
			iRet = srcBuf.readUInt32(ref unSizeInfo_strLeaderKingName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The length prefix has to fit in the remaining input, be at most 48 and be at least 1
			// before any string bytes are read.
			if ( unSizeInfo_strLeaderKingName > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// The name array is reallocated only when the prefix is longer than the current array,
			// and it is then sized exactly to the prefix; otherwise the existing array is reused.
			if (unSizeInfo_strLeaderKingName > this.szLeaderKingName.GetLength(0))
			{
				if (unSizeInfo_strLeaderKingName <= LENGTH_szLeaderKingName)
				{
					this.szLeaderKingName = new byte[unSizeInfo_strLeaderKingName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > unSizeInfo_strLeaderKingName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString( ref szLeaderKingName, (int)unSizeInfo_strLeaderKingName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The read bytes must end in zero, and their first zero must be the last byte. For
			// example, a prefix of 4 with bytes "ab\0\0" passes the first test, but cstrlen gives
			// 2+1=3, which is not 4, so it fails with TDR_ERR_STR_LEN_CONFLICT.
			if (szLeaderKingName[unSizeInfo_strLeaderKingName-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			else
			{
				int iRealStrLen = TdrTypeUtil.cstrlen(szLeaderKingName) + 1;
				if (unSizeInfo_strLeaderKingName != iRealStrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			iRet = srcBuf.readInt32(ref iSrcCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// The count is range-checked before any entry is read, so a negative value or a value
			// above 5 stops decoding with the fields after it left unchanged.
			if (0 > iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// A replacement array has exactly the count's length. When the existing array is
			// already long enough it is kept, and entries past the count keep their earlier
			// contents.
			if ( this.astCountryNanmanBattleSrc.Length < iSrcCountryNum )
			{
				this.astCountryNanmanBattleSrc = new SrcNanmanBattleData[iSrcCountryNum];
				for(int i=0;i<iSrcCountryNum;++i)
				{
					this.astCountryNanmanBattleSrc[i] = new SrcNanmanBattleData();
				}
			}
			
			// Each entry reads its own bytes from the shared srcBuf in sequence, so an error
			// inside entry i1 leaves the later entries and all fields after the array unread.
			for ( int i1 = 0; i1 < iSrcCountryNum; ++i1 )
			{
				iRet = this.astCountryNanmanBattleSrc[i1].unpack( ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = srcBuf.readInt32(ref iDstCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if ( this.astCountryNanmanBattleDst.Length < iDstCountryNum )
			{
				this.astCountryNanmanBattleDst = new DstNanmanBattleData[iDstCountryNum];
				for(int i=0;i<iDstCountryNum;++i)
				{
					this.astCountryNanmanBattleDst[i] = new DstNanmanBattleData();
				}
			}
			
			for ( int i1 = 0; i1 < iDstCountryNum; ++i1 )
			{
				iRet = this.astCountryNanmanBattleDst[i1].unpack( ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = srcBuf.readUInt32(ref dwInitTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bOccupied);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwEndReqTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwEndResTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwEndRecvDstTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iDropSilverNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullSrcAttackSet);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwSrcActivePlayerNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwSrcWorldLevelSeal);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Like unpack, this reports the bytes consumed in usedSize whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0 ) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		// interface of class TdrReadBuf
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load turns off the read buffer's endian handling before reading, which unpack does
			// not do. The data must therefore be in the form this mode expects, and unpack output
			// cannot be substituted for it.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readUInt32(ref dwSrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// In this fixed layout the name always takes 48 bytes. There is no length prefix and
			// no check on the terminator, unlike unpack.
			int nStrLeaderKingNameCount = 48; 
			if (nStrLeaderKingNameCount > this.szLeaderKingName.GetLength(0))
			{
				this.szLeaderKingName = new byte[LENGTH_szLeaderKingName];
			}
			iRet = srcBuf.readCString( ref szLeaderKingName, nStrLeaderKingNameCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			// The counts read here are stored but neither validated nor used to limit the loops;
			// all five entries of each array are always loaded.
			iRet = srcBuf.readInt32(ref iSrcCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			// The array is padded back to five entries if needed, because the loop below always
			// indexes slots 0 to 4.
			if ( this.astCountryNanmanBattleSrc.Length < 5 )
			{
				this.astCountryNanmanBattleSrc = new SrcNanmanBattleData[5];
				for(int i=0;i<5;++i)
				{
					this.astCountryNanmanBattleSrc[i] = new SrcNanmanBattleData();
				}
			}
			for ( int i1 = 0; i1 < 5; ++i1 )
			{
				iRet = this.astCountryNanmanBattleSrc[i1].load( ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readInt32(ref iDstCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			if ( this.astCountryNanmanBattleDst.Length < 5 )
			{
				this.astCountryNanmanBattleDst = new DstNanmanBattleData[5];
				for(int i=0;i<5;++i)
				{
					this.astCountryNanmanBattleDst[i] = new DstNanmanBattleData();
				}
			}
			for ( int i1 = 0; i1 < 5; ++i1 )
			{
				iRet = this.astCountryNanmanBattleDst[i1].load( ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readUInt32(ref dwInitTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt8(ref bOccupied);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwEndReqTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwEndResTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwEndRecvDstTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readInt32(ref iDropSilverNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt64(ref ullSrcAttackSet);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwSrcActivePlayerNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwSrcWorldLevelSeal);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			return iRet;
		}
		
		/// <summary>
		/// The string receives whatever text was produced, even when the buffer overload stops
		/// early with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
			
		//interface of class TdrVisualBuf
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwSrcWorldID]", "{0:d}", dwSrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szLeaderKingName]", szLeaderKingName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrcCountryNum]", "{0:d}", iSrcCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count line is printed before the range check, so an out-of-range count appears
			// in the output just before the error is returned.
			if (0 > iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iSrcCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for ( int i1 = 0; i1 < iSrcCountryNum; ++i1 )
			{
				// A null slot is skipped entirely, including its index header, so printed indices
				// can have gaps.
				if (null == this.astCountryNanmanBattleSrc[i1])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astCountryNanmanBattleSrc]", i1, true); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged, which keeps nested entries at the
				// same level. Otherwise nested entries are indented one level deeper than this
				// record.
				if ( indent < 0 )
				{
					iRet = this.astCountryNanmanBattleSrc[i1].visualize( ref destBuf, indent, separator); 
				}
				else
				{
					iRet = this.astCountryNanmanBattleSrc[i1].visualize( ref destBuf, indent + 1, separator); 
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iDstCountryNum]", "{0:d}", iDstCountryNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (0 > iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iDstCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for ( int i1 = 0; i1 < iDstCountryNum; ++i1 )
			{
				if (null == this.astCountryNanmanBattleDst[i1])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astCountryNanmanBattleDst]", i1, true); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if ( indent < 0 )
				{
					iRet = this.astCountryNanmanBattleDst[i1].visualize( ref destBuf, indent, separator); 
				}
				else
				{
					iRet = this.astCountryNanmanBattleDst[i1].visualize( ref destBuf, indent + 1, separator); 
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwInitTime]", "{0:d}", dwInitTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// bOccupied is printed as two hex digits, for example 0x01, while the other numeric
			// fields are printed in decimal.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bOccupied]", "0x{0:x2}", bOccupied);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEndReqTime]", "{0:d}", dwEndReqTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEndResTime]", "{0:d}", dwEndResTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEndRecvDstTime]", "{0:d}", dwEndRecvDstTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iDropSilverNum]", "{0:d}", iDropSilverNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullSrcAttackSet]", "{0:d}", ullSrcAttackSet);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwSrcActivePlayerNum]", "{0:d}", dwSrcActivePlayerNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwSrcWorldLevelSeal]", "{0:d}", dwSrcWorldLevelSeal);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			return iRet;
		}
		
		//接口函数
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
			
			return iRet;
		}
		
		//接口函数  -- 消息木有变长数组无需实现此函数
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// The family group has an int16 count from 0 to 75, followed by that many int16 family indices
	/// in pack and unpack.
	/// </summary>
	public class FamilyCupGroupInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public FamilyCupGroupInfo()
		{
			// The array starts with all 75 slots, which is the full fixed layout that load reads.
			anFamilyIndex = new short[75];
		}
		
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;
		public short nFamilyCount;
		public short[] anFamilyIndex;

		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		// interface of class TdrWriteBuf
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// For example, a count of 3 packs as 2 bytes for the count and 3×2 bytes for the
			// indices, 8 bytes in total. As in the other type, the count is written before it is
			// validated.
			iRet = destBuf.writeInt16(nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (75 < nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// This guards against a caller-supplied array shorter than the count, since the loop
			// indexes up to nFamilyCount.
			if (this.anFamilyIndex.Length < nFamilyCount) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for ( int i1 = 0; i1 < nFamilyCount; ++i1  )
			{
				iRet = destBuf.writeInt16( this.anFamilyIndex[i1]); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0 ) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		// interface of class TdrReadBuf
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readInt16(ref nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (75 < nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// When the array is already long enough it is kept, so indices past the new count
			// remain from earlier use; a new array has exactly nFamilyCount slots.
			if ( this.anFamilyIndex.Length < nFamilyCount )
			{
				this.anFamilyIndex = new short[nFamilyCount];
			}
			
			for ( int i1 = 0; i1 < nFamilyCount; ++i1 )
			{
				iRet = srcBuf.readInt16(ref this.anFamilyIndex[i1]); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if ((buffer == null) || (buffer.GetLength(0) == 0 ) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		// interface of class TdrReadBuf
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The fixed layout always reads the count and then all 75 indices, which is 2 + 75×2 =
			// 152 bytes, whatever count was read.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readInt16(ref nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			// The array is padded back to 75 slots if needed, because the loop below always fills
			// all of them.
			if ( this.anFamilyIndex.Length < 75 )
			{
				this.anFamilyIndex = new short[75];
			}
			for ( int i1 = 0; i1 < 75; ++i1 )
			{
				iRet = srcBuf.readInt16(ref this.anFamilyIndex[i1]); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
			
		//interface of class TdrVisualBuf
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (0 > nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (75 < nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The output is a header line followed by each used index and a space, and the
			// separator ends the list. For example, a count of 2 with values 7 and 9 gives "7 9 "
			// followed by the separator.
			iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[anFamilyIndex]", nFamilyCount); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			for ( int i1 = 0; i1 < nFamilyCount; ++i1 )
			{
				iRet = destBuf.sprintf("{0:d} ", anFamilyIndex[i1]); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			return iRet;
		}
		
		//接口函数
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
			
			return iRet;
		}
		
		//接口函数  -- 消息木有变长数组无需实现此函数
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
