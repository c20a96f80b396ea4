/*
 * Holds one friend record (numeric ids, a platform byte, world, fight power, level, status and
 * four zero-terminated byte-array strings) and converts it to and from a byte stream in two
 * layouts. pack and unpack use a compact layout in which each string is a four-byte length, then
 * its bytes, then a zero terminator. load reads a fixed-width layout in which each string fills
 * its full declared capacity. The byte[] overloads only validate the caller's array, wrap it in a
 * buffer and delegate to the buffer overloads, which read or write the fields in one fixed order
 * that both sides must share. visualize renders the same fields as labelled text.
 */
namespace net
{
	public class CSSnsLossFriendInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullRoleID;
		/// <summary>
		/// Capacity of szGameName in bytes, terminator included, so pack accepts at most 47
		/// characters and unpack at most a 48-byte length.
		/// </summary>
		public static readonly uint LENGTH_szGameName = 48;
		public byte[] szGameName;
		public sbyte chPlat;
		public int iWorldID;
		public ulong llFightPower;
		public short iLevel;
		public static readonly uint LENGTH_szOpenID = 128;
		public byte[] szOpenID;
		public ulong ullAccountUID;
		public static readonly uint LENGTH_szNickName = 256;
		public byte[] szNickName;
		public static readonly uint LENGTH_szPicUrl = 256;
		public byte[] szPicUrl;
		public byte bStatus;


		/// <summary>
		/// Allocates every string at its full declared capacity, so pack, unpack and load can
		/// usually use the arrays without resizing them.
		/// </summary>
		public CSSnsLossFriendInfo()
		{
			szGameName = new byte[CSSnsLossFriendInfo.LENGTH_szGameName];
			szOpenID = new byte[CSSnsLossFriendInfo.LENGTH_szOpenID];
			szNickName = new byte[CSSnsLossFriendInfo.LENGTH_szNickName];
			szPicUrl = new byte[CSSnsLossFriendInfo.LENGTH_szPicUrl];
		}


		/// <summary>
		/// Does no initialisation and always reports success; field defaults come from the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}


		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. On success, buffer is
		/// reassigned from the write buffer and usedSize gets the bytes written; on failure both
		/// are left as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
									
			return iRet;
		}
		
		/// <summary>
		/// Writes fields in declaration order and stops at the first error, so earlier fields may
		/// already be in destBuf when an error is returned.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1,
			// every input ends as 1, so the too-small return below is reached only if BASEVERSION
			// is raised.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	
			iRet = destBuf.writeUInt64(ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Records where the four-byte length prefix goes and reserves it. The real length is
			// written back at that position once the string is out.
			int iCurUsedSize_szGameName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Measured from after the prefix, so the stored length counts the string bytes plus
			// the terminator. For "abc", cstrlen gives 3, writeCString writes 3 bytes,
			// writeUInt8(0) adds one more, and the prefix becomes 4.
			int iCurUsedSize_szGameName1 = destBuf.getUsedSize();
			int iStrLen_szGameName = TdrTypeUtil.cstrlen(szGameName);
			// 47 characters is the longest accepted, leaving room for the terminator within the
			// 48-byte capacity that unpack enforces.
			if (iStrLen_szGameName >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szGameName, iStrLen_szGameName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The terminator is written separately because writeCString copies only the iStrLen
			// bytes before it.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint dwRefNumSize_szGameName = (uint)(destBuf.getUsedSize() - iCurUsedSize_szGameName1);
			// Backfills the reserved slot at the offset captured before reserve, using the length
			// measured since.
			iRet = destBuf.writeUInt32(dwRefNumSize_szGameName, iCurUsedSize_szGameName);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt8(chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt32(iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeUInt64(llFightPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeInt16(iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Same reserve, measure, terminate and backfill sequence as szGameName, here with a
			// 127-character limit.
			int iCurUsedSize_szOpenID = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iCurUsedSize_szOpenID1 = destBuf.getUsedSize();
			int iStrLen_szOpenID = TdrTypeUtil.cstrlen(szOpenID);
			if (iStrLen_szOpenID >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szOpenID, iStrLen_szOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint dwRefNumSize_szOpenID = (uint)(destBuf.getUsedSize() - iCurUsedSize_szOpenID1);
			iRet = destBuf.writeUInt32(dwRefNumSize_szOpenID, iCurUsedSize_szOpenID);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeUInt64(ullAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Same prefixed-string sequence, limited to 255 characters.
			int iCurUsedSize_szNickName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iCurUsedSize_szNickName1 = destBuf.getUsedSize();
			int iStrLen_szNickName = TdrTypeUtil.cstrlen(szNickName);
			if (iStrLen_szNickName >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szNickName, iStrLen_szNickName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint dwRefNumSize_szNickName = (uint)(destBuf.getUsedSize() - iCurUsedSize_szNickName1);
			iRet = destBuf.writeUInt32(dwRefNumSize_szNickName, iCurUsedSize_szNickName);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Same prefixed-string sequence, limited to 255 characters.
			int iCurUsedSize_szPicUrl = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iCurUsedSize_szPicUrl1 = destBuf.getUsedSize();
			int iStrLen_szPicUrl = TdrTypeUtil.cstrlen(szPicUrl);
			if (iStrLen_szPicUrl >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szPicUrl, iStrLen_szPicUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint dwRefNumSize_szPicUrl = (uint)(destBuf.getUsedSize() - iCurUsedSize_szPicUrl1);
			iRet = destBuf.writeUInt32(dwRefNumSize_szPicUrl, iCurUsedSize_szPicUrl);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = destBuf.writeUInt8(bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, showing how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads fields in the order pack writes them; each string arrives as a length that
		/// includes its terminator.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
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
			
	
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			uint dwRefNum_szGameName = 0;
			iRet = srcBuf.readUInt32(ref dwRefNum_szGameName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The length is compared with the bytes left before any array is allocated, so an
			// oversized prefix fails as a short buffer instead of driving an allocation.
			if (dwRefNum_szGameName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}	
			// The array is replaced only when it is too small and the length fits the declared
			// capacity. It is never shrunk, so bytes past the new terminator can keep earlier
			// content.
			if (dwRefNum_szGameName > szGameName.GetLength(0))
			{
				if (dwRefNum_szGameName <= LENGTH_szGameName)
				{
					szGameName = new byte[dwRefNum_szGameName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// Zero is rejected because even an empty string carries its terminator, and the index
			// dwRefNum - 1 below needs at least one byte.
			if (1 > dwRefNum_szGameName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szGameName, (int)dwRefNum_szGameName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Two consistency checks follow: the last byte read must be zero, and the first zero
			// must be that last byte. For prefix 4 with bytes 'a','b','c',0, cstrlen+1 is 4 and it
			// passes; with 'a',0,'c',0, cstrlen+1 is 2 and the record is rejected.
			if (szGameName[dwRefNum_szGameName - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			int cstrLen_szGameName = TdrTypeUtil.cstrlen(szGameName) + 1; 
			if (dwRefNum_szGameName != cstrLen_szGameName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
	
			iRet = srcBuf.readInt8(ref chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readUInt64(ref llFightPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt16(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Same validation sequence as szGameName, bounded by LENGTH_szOpenID.
			uint dwRefNum_szOpenID = 0;
			iRet = srcBuf.readUInt32(ref dwRefNum_szOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (dwRefNum_szOpenID > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}	
			if (dwRefNum_szOpenID > szOpenID.GetLength(0))
			{
				if (dwRefNum_szOpenID <= LENGTH_szOpenID)
				{
					szOpenID = new byte[dwRefNum_szOpenID];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > dwRefNum_szOpenID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenID, (int)dwRefNum_szOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szOpenID[dwRefNum_szOpenID - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			int cstrLen_szOpenID = TdrTypeUtil.cstrlen(szOpenID) + 1; 
			if (dwRefNum_szOpenID != cstrLen_szOpenID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
	
			iRet = srcBuf.readUInt64(ref ullAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Same validation sequence, bounded by LENGTH_szNickName.
			uint dwRefNum_szNickName = 0;
			iRet = srcBuf.readUInt32(ref dwRefNum_szNickName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (dwRefNum_szNickName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}	
			if (dwRefNum_szNickName > szNickName.GetLength(0))
			{
				if (dwRefNum_szNickName <= LENGTH_szNickName)
				{
					szNickName = new byte[dwRefNum_szNickName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > dwRefNum_szNickName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szNickName, (int)dwRefNum_szNickName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szNickName[dwRefNum_szNickName - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			int cstrLen_szNickName = TdrTypeUtil.cstrlen(szNickName) + 1; 
			if (dwRefNum_szNickName != cstrLen_szNickName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
	
			// Same validation sequence, bounded by LENGTH_szPicUrl.
			uint dwRefNum_szPicUrl = 0;
			iRet = srcBuf.readUInt32(ref dwRefNum_szPicUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (dwRefNum_szPicUrl > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}	
			if (dwRefNum_szPicUrl > szPicUrl.GetLength(0))
			{
				if (dwRefNum_szPicUrl <= LENGTH_szPicUrl)
				{
					szPicUrl = new byte[dwRefNum_szPicUrl];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > dwRefNum_szPicUrl)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPicUrl, (int)dwRefNum_szPicUrl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (szPicUrl[dwRefNum_szPicUrl - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
			int cstrLen_szPicUrl = TdrTypeUtil.cstrlen(szPicUrl) + 1; 
			if (dwRefNum_szPicUrl != cstrLen_szPicUrl)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}	
	
			iRet = srcBuf.readUInt8(ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
		}
		
		/// <summary>
		/// Same wrapper shape as unpack but delegates to the fixed-width reader; usedSize is set
		/// whatever the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (((null == buffer) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
									
			return iRet;	
		}
		
		/// <summary>
		/// Reads the fixed-width layout. There are no length prefixes, each string takes exactly
		/// 48, 128, 256 or 256 bytes, and none of unpack's terminator or length checks are made.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// Called before any field is read, so every read in this method runs with it already
			// applied to srcBuf.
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
			
	
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Reallocates at full capacity only when the array is smaller than the fixed width, so
			// readCString always has the full 48 bytes of room.
			int dwGameNameSize = 48;
			if (szGameName.GetLength(0) < dwGameNameSize)
			{
				szGameName = new byte[LENGTH_szGameName];
			}
			iRet = srcBuf.readCString(ref szGameName,dwGameNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt8(ref chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt32(ref iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readUInt64(ref llFightPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readInt16(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Same fixed-width read for szOpenID, 128 bytes.
			int dwOpenIDSize = 128;
			if (szOpenID.GetLength(0) < dwOpenIDSize)
			{
				szOpenID = new byte[LENGTH_szOpenID];
			}
			iRet = srcBuf.readCString(ref szOpenID,dwOpenIDSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readUInt64(ref ullAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Same fixed-width read for szNickName, 256 bytes.
			int dwNickNameSize = 256;
			if (szNickName.GetLength(0) < dwNickNameSize)
			{
				szNickName = new byte[LENGTH_szNickName];
			}
			iRet = srcBuf.readCString(ref szNickName,dwNickNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// Same fixed-width read for szPicUrl, 256 bytes.
			int dwPicUrlSize = 256;
			if (szPicUrl.GetLength(0) < dwPicUrlSize)
			{
				szPicUrl = new byte[LENGTH_szPicUrl];
			}
			iRet = srcBuf.readCString(ref szPicUrl,dwPicUrlSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = srcBuf.readUInt8(ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			return iRet;
	
		}
		
		/// <summary>
		/// Renders into a fresh text buffer and returns its contents even when rendering stopped on
		/// an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
	
			TdrError.ErrorType iRet = visualize(ref srcBuf, indent, separator);

			buffer = srcBuf.getVisualBuf();
									
			return iRet;		
		}
		
		/// <summary>
		/// Emits one labelled entry per field in wire order. chPlat and bStatus are shown as
		/// two-digit hex, other numbers as decimal, and strings go through printString.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullRoleID]","{0:d}", ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szGameName]", szGameName);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[chPlat]","0x{0:x2}", chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iWorldID]","{0:d}", iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[llFightPower]","{0:d}", llFightPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel]","{0:d}", iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szOpenID]", szOpenID);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullAccountUID]","{0:d}", ullAccountUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szNickName]", szNickName);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
		
			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szPicUrl]", szPicUrl);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bStatus]","0x{0:x2}", bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
	
			return iRet;
		}
		
		/// <summary>
		/// Checks only the array length against size, then delegates, so the result is always the
		/// not-set error from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}
	
		/// <summary>
		/// No size field is defined for this record, so this always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
	
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
};
