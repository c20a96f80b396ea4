/*
 * Serialises one fixed record of two 64-bit ids, two zero-terminated byte strings and several
 * small integers. pack and unpack use the same field order: ullAccountID, szOpenID, ullRoleID,
 * szRoleName, iLevel, bGender, bJob, iSalary, iFightPower, bOnlineStat, iCharacterType. Each
 * string is stored as a 4-byte length, its bytes and a terminator. load reads the same order but
 * takes each string at its full fixed width, so its stream layout differs from unpack's and the
 * two are not interchangeable. The byte-array overloads wrap the array and delegate to the buffer
 * overloads.
 */
using System;
namespace net
{
		public  class RecruitListNode : tsf4g_csharp_interface, IPackable, IUnpackable
	{
		/// <summary>
		/// Both arrays start at full capacity and zero-filled, so a fresh node packs two empty
		/// strings. With both strings empty, pack emits 45 bytes: 8+5+8+5+4+1+1+4+4+1+4.
		/// </summary>
		public RecruitListNode()
		{
			szOpenID = new byte[ (int)LENGTH_szOpenID];
			szRoleName = new byte[ (int)LENGTH_szRoleName];
		}
		
		
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public 		ulong	 ullAccountID;
		public 		byte[] 	 szOpenID;
		public 		ulong	 ullRoleID;
		public 		byte[] 	 szRoleName;
		public 		int	 iLevel;
		public 		byte	 bGender;
		public 		byte	 bJob;
		public 		int	 iSalary;
		public 		int	 iFightPower;
		public 		byte	 bOnlineStat;
		public 		int	 iCharacterType;
		/// <summary>
		/// These are capacities including the terminator, so pack accepts at most 127 and 47 string
		/// bytes.
		/// </summary>
		public static readonly uint LENGTH_szOpenID = (uint)128;
		public static readonly uint LENGTH_szRoleName = (uint)48;
		
		/// <summary>
		/// Does nothing: the fields keep whatever values they already hold.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;	
			return ret;
		}
		
		/// <summary>
		/// Rejects a null or empty array and any size beyond its length. buffer and usedSize change
		/// only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if ((TdrError.ErrorType.TDR_NO_ERROR == ret))
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		   
	
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{		
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is clamped to 1, and with BASEVERSION also 1 no
			// value is rejected.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
			ret = destBuf.writeUInt64 (ullAccountID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			// The 4-byte length slot is reserved first and backfilled after the body. An open id
			// "xy" gives 2+1=3 as the prefix.
			int iOff = destBuf.getUsedSize();
			ret = destBuf.reserve (  4  );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			int iBegin = destBuf.getUsedSize();
				int iSizeLeft = 0;
				iSizeLeft = TdrTypeUtil.cstrlen( szOpenID );
				
				// Reaching LENGTH_szOpenID leaves no room for the terminator: 127 passes and 128
				// fails.
				if ((uint)iSizeLeft >= LENGTH_szOpenID )
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				ret = destBuf.writeCString (szOpenID,  iSizeLeft );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				ret = destBuf.writeUInt8 ( (byte)0);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				int iSizeRight = destBuf.getUsedSize();
				UInt32 ulsz = (UInt32)(iSizeRight - iBegin) ;
				// Writes into the reserved slot at iOff without moving the end of the used data.
				ret = destBuf.writeUInt32 (ulsz,  iOff);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			ret = destBuf.writeUInt64 (ullRoleID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			// The same framing is reused for the role name, with iOff, iBegin and iSizeLeft
			// recomputed from scratch.
			iOff = destBuf.getUsedSize();
			ret = destBuf.reserve (  4  );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			iBegin = destBuf.getUsedSize();
				iSizeLeft = 0;
				iSizeLeft = TdrTypeUtil.cstrlen( szRoleName );
				
				if ((uint)iSizeLeft >= LENGTH_szRoleName )
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				ret = destBuf.writeCString (szRoleName,  iSizeLeft );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				ret = destBuf.writeUInt8 ( (byte)0);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				iSizeRight = destBuf.getUsedSize();
				ulsz = (UInt32)(iSizeRight - iBegin) ;
				ret = destBuf.writeUInt32 (ulsz,  iOff);
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
			// The remaining fields are written raw in declaration order; reordering them here
			// requires the same change in unpack, load and visualize.
			ret = destBuf.writeInt32 (iLevel );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeUInt8 (bGender );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeUInt8 (bJob );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeInt32 (iSalary );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeInt32 (iFightPower );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeUInt8 (bOnlineStat );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = destBuf.writeInt32 (iCharacterType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}		
		
		/// <summary>
		/// usedSize is set even on failure, showing how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		   
		   
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
		
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
ret = srcBuf.readUInt64 (ref ullAccountID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
				// The prefix must fit in the unread data, must be at least 1, and may grow the
				// array only up to 128.
				UInt32 iSizeOpenID = 0;
				ret = srcBuf.readUInt32(ref iSizeOpenID );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				if ((int)iSizeOpenID > srcBuf.getLeftSize())
				{
					
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				// An existing array that is already large enough is reused rather than replaced.
				if ((int)iSizeOpenID > szOpenID.GetLength(0))
				{
					if ((uint)iSizeOpenID <= LENGTH_szOpenID)
					{
						szOpenID = new byte[ (int)iSizeOpenID ];
					}
					else
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				if ((uint)iSizeOpenID < (uint)1)
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				ret = srcBuf.readCString(ref szOpenID, (int)iSizeOpenID );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				// The prefix must end exactly at the first zero byte. A prefix of 5 over
				// "ab\0\0\0" passes the last-byte test, but 2+1=3 differs from 5, so the result is
				// TDR_ERR_STR_LEN_CONFLICT.
				if (szOpenID[(int)iSizeOpenID - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				{
					int iCurSize = (int)iSizeOpenID;
					int nStrlen = TdrTypeUtil.cstrlen( szOpenID )+1;
					if (iCurSize != nStrlen)
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
ret = srcBuf.readUInt64 (ref ullRoleID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
				// Same checks as the open id, bounded by 48 instead of 128.
				UInt32 iSizeRoleName = 0;
				ret = srcBuf.readUInt32(ref iSizeRoleName );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
				if ((int)iSizeRoleName > srcBuf.getLeftSize())
				{
					
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if ((int)iSizeRoleName > szRoleName.GetLength(0))
				{
					if ((uint)iSizeRoleName <= LENGTH_szRoleName)
					{
						szRoleName = new byte[ (int)iSizeRoleName ];
					}
					else
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				if ((uint)iSizeRoleName < (uint)1)
				{
					
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				ret = srcBuf.readCString(ref szRoleName, (int)iSizeRoleName );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				if (szRoleName[(int)iSizeRoleName - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				{
					int iCurSize = (int)iSizeRoleName;
					int nStrlen = TdrTypeUtil.cstrlen( szRoleName )+1;
					if (iCurSize != nStrlen)
					{
						
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				}
// The trailing integers are read at the widths pack wrote them: 4, 1, 1, 4, 4, 1 and 4 bytes.
ret = srcBuf.readInt32 (ref iLevel );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bGender );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bJob );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iSalary );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iFightPower );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bOnlineStat );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iCharacterType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}   
		   		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Calls disableEndian on the reader before any read and uses no string length prefixes.
		/// With each string taken at its full width of 128 and 48, a loaded record spans 211 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}
ret = srcBuf.readUInt64 (ref ullAccountID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
{
				// Asks for the full 128-byte width, restoring a full-size array if unpack left a
				// shorter one.
				int lenszOpenID = 128;
				if (szOpenID.GetLength(0) < lenszOpenID)
				{
					szOpenID = new byte[ (int)LENGTH_szOpenID ];
				}
				ret = srcBuf.readCString(ref szOpenID, lenszOpenID );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
			}
ret = srcBuf.readUInt64 (ref ullRoleID );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
{
				// Same fixed-width read for the role name, at 48 bytes.
				int lenszRoleName = 48;
				if (szRoleName.GetLength(0) < lenszRoleName)
				{
					szRoleName = new byte[ (int)LENGTH_szRoleName ];
				}
				ret = srcBuf.readCString(ref szRoleName, lenszRoleName );
				if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
				{
					return ret;
				}
				
			}
ret = srcBuf.readInt32 (ref iLevel );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bGender );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bJob );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iSalary );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iFightPower );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readUInt8 (ref bOnlineStat );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
ret = srcBuf.readInt32 (ref iCharacterType );
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
		
			return ret;
		}	
		   	   
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf(); 
				
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		} 
		
		
		/// <summary>
		/// Prints every field in wire order, stopping at the first printing error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountID]", "{0:d}", ullAccountID);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			// The string fields are handed to printString as raw byte arrays.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", "{0:d}", bJob);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSalary]", "{0:d}", iSalary);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightPower]", "{0:d}", iFightPower);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineStat]", "{0:d}", bOnlineStat);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
			if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
			{
				return ret;
			}
			return ret;
		} 
		   
		
		/// <summary>
		/// Checks the buffer, then delegates to the overload below, which never computes a size.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf  srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
		

	};

}
