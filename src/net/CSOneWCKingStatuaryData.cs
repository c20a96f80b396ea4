/*
 * Serializes a record of single bytes, Int32 values, a ulong and two name arrays, szRoleName and
 * szKillRoleName, to and from TDR buffers. pack and unpack share one layout, in which each name
 * travels as a 4-byte length followed by its bytes and a terminating zero, and the length counts
 * that zero. load reads a different, fixed layout: each name takes exactly 48 bytes with no length
 * in front, and load calls disableEndian on the reader first. The byte-array overloads validate
 * the array, wrap it and delegate, and every step stops on its first error code.
 */
namespace net
{
		public class CSOneWCKingStatuaryData : IPackable, IUnpackable, tsf4g_csharp_interface
		{
    		public static readonly uint BASEVERSION = 1;
    		public static readonly uint CURRVERSION = 1;
        		public byte bCountryID;
        		public byte bHasKing;
        		public byte[] szRoleName;
        		public int iCountrySilver;
        		public byte bCountryPowerType;
        		public byte bStatus;
        		public int iHPPercent;
        		public int iHurtedTimeS;
        		public int iUnAttackTime;
        		public byte bKillCountryID;
        		public ulong ullKillRoleID;
        		public byte[] szKillRoleName;
    		/// <summary>
    		/// Capacity of each name array in bytes. unpack accepts lengths up to this value, the
    		/// zero included, and load allocates arrays of this size when the current array is
    		/// shorter.
    		/// </summary>
    		public static readonly uint LENGTH_szRoleName = 48;
    		public static readonly uint LENGTH_szKillRoleName = 48;
		
			/// <summary>
			/// Both name arrays start as 48 zero bytes, so a fresh object packs two names of length
			/// 0.
			/// </summary>
			public CSOneWCKingStatuaryData ()
			{
				szRoleName = new byte[48];
				szKillRoleName = new byte[48];
			}
			
			/// <summary>
			/// construct sets no field and always returns TDR_NO_ERROR; the constructor has already
			/// sized the name arrays.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType        ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}

			public TdrError.ErrorType pack(ref byte[]  buffer, int size, ref int  usedSize, uint cutVer)
			{
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrWriteBuf    destBuf = new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType  flag = pack(ref destBuf, cutVer);
				if(flag == TdrError.ErrorType.TDR_NO_ERROR)
				{
				    buffer = destBuf.getBeginPtr();
				    usedSize = destBuf.getUsedSize();
					
				}
			
				return flag;
			}

			/// <summary>
			/// For two empty names, pack writes 39 bytes: five single-byte fields, four Int32
			/// values, one UInt64, two 4-byte lengths and two terminating zeros. Each non-empty
			/// name adds its own byte count to that total.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;
				    
				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = destBuf.writeUInt8(bCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8(bHasKing);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				// Remembers where the length goes and reserves 4 bytes for it, because the length
				// is known only after the name has been written.
				int  szRoleNameSizeInfoPos = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				int  szRoleNameCountPos = destBuf.getUsedSize();
				// The name length is what cstrlen reports for the array. A length of 48 or more is
				// refused so that the name plus its zero fits the 48-byte capacity, which means at
				// most 47 name bytes are packed.
				int szRoleNameCount = TdrTypeUtil.cstrlen(szRoleName);

				if (szRoleNameCount >= 48)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				ret = destBuf.writeCString(szRoleName, szRoleNameCount);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				// The terminating zero is written separately, because writeCString is given only
				// the name bytes counted above.
				ret = destBuf.writeUInt8((byte)0);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				    return ret;

				// Counts the bytes written since the reserved slot: a 5-byte name gives 5 + 1 = 6.
				// That value is then written into the 4 bytes reserved at szRoleNameSizeInfoPos.
				int  szRoleNameActual = destBuf.getUsedSize() - szRoleNameCountPos;

				ret = destBuf.writeUInt32((uint)szRoleNameActual , szRoleNameSizeInfoPos);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iCountrySilver);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8(bCountryPowerType);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8(bStatus);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iHPPercent);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iHurtedTimeS);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iUnAttackTime);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8(bKillCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt64(ullKillRoleID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				// szKillRoleName is written with the same reserve, write, terminate and back-fill
				// steps as szRoleName.
				int  szKillRoleNameSizeInfoPos = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				int  szKillRoleNameCountPos = destBuf.getUsedSize();
				int szKillRoleNameCount = TdrTypeUtil.cstrlen(szKillRoleName);

				if (szKillRoleNameCount >= 48)
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				ret = destBuf.writeCString(szKillRoleName, szKillRoleNameCount);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8((byte)0);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				    return ret;

				int  szKillRoleNameActual = destBuf.getUsedSize() - szKillRoleNameCountPos;

				ret = destBuf.writeUInt32((uint)szKillRoleNameActual , szKillRoleNameSizeInfoPos);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				return ret;
			}
			
			/// <summary>
			/// usedSize is copied from the reader even when unpack fails.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrReadBuf    srcBuf = new TdrReadBuf(ref buffer ,size);
				TdrError.ErrorType  flag = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return flag;
			}

			/// <summary>
			/// Fields are assigned as they are read, so a failure part-way leaves the earlier
			/// fields updated and the later ones unchanged.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readUInt8(ref bCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bHasKing);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				#region read szRoleName	
				
				uint szRoleNameActLen = 0;
				// The length read here counts the name bytes plus the trailing zero, matching the
				// value pack back-fills.
				ret = srcBuf.readUInt32(ref szRoleNameActLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;

				// The length is checked against the bytes left in the reader before the array is
				// grown or read, so a length larger than the remaining data fails with
				// TDR_ERR_SHORT_BUF_FOR_READ.
				if ((int)szRoleNameActLen > srcBuf.getLeftSize()) 
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

				// The array is replaced only when the incoming length exceeds its current size,
				// and only up to LENGTH_szRoleName; a length of 49 or more is refused. With the
				// 48-byte array the constructor allocates, any accepted length already fits.
				if ((int)szRoleNameActLen > szRoleName.GetLength(0)) 
				{
					if ((int)szRoleNameActLen <= LENGTH_szRoleName) 
						szRoleName = new byte[szRoleNameActLen];
					else 
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				// A length of 0 is refused because even an empty name carries its terminating
				// zero, so the smallest valid length is 1.
				if (1u > szRoleNameActLen) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

				ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameActLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;
				// The last byte read must be zero, and cstrlen plus one must equal the length,
				// which rejects an earlier zero inside the name. For length 6, "abcde" followed by
				// a zero passes; "ab", a zero, "de", a zero gives 2 + 1 = 3 and fails with
				// TDR_ERR_STR_LEN_CONFLICT.
				if (0 != szRoleName[szRoleNameActLen - 1]) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				
				int  szRoleNameActLenCalc = TdrTypeUtil.cstrlen(szRoleName) + 1;
				
				if (szRoleNameActLen != szRoleNameActLenCalc) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				#endregion
				ret = srcBuf.readInt32(ref iCountrySilver);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bCountryPowerType);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bStatus);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iHPPercent);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iHurtedTimeS);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iUnAttackTime);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bKillCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt64(ref ullKillRoleID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				#region read szKillRoleName	
				
				uint szKillRoleNameActLen = 0;
				// szKillRoleName goes through the same length, capacity, minimum and terminator
				// checks as szRoleName.
				ret = srcBuf.readUInt32(ref szKillRoleNameActLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;

				if ((int)szKillRoleNameActLen > srcBuf.getLeftSize()) 
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

				if ((int)szKillRoleNameActLen > szKillRoleName.GetLength(0)) 
				{
					if ((int)szKillRoleNameActLen <= LENGTH_szKillRoleName) 
						szKillRoleName = new byte[szKillRoleNameActLen];
					else 
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1u > szKillRoleNameActLen) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

				ret = srcBuf.readCString(ref szKillRoleName, (int)szKillRoleNameActLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;
				if (0 != szKillRoleName[szKillRoleNameActLen - 1]) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				
				int  szKillRoleNameActLenCalc = TdrTypeUtil.cstrlen(szKillRoleName) + 1;
				
				if (szKillRoleNameActLen != szKillRoleNameActLenCalc) 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				#endregion
				return ret;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrReadBuf    srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType  flag = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
					
				return flag;
            }

			/// <summary>
			/// Reads a fixed layout of 1 + 1 + 48 + 4 + 1 + 1 + 4 + 4 + 4 + 1 + 8 + 48 = 125 bytes,
			/// with no length fields before the names.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
			    // disableEndian is called on the reader before anything else, even before the
			    // version check that may return early.
			    srcBuf.disableEndian(); 
			    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readUInt8(ref bCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bHasKing);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Unlike unpack, load reads no length prefix: each name always takes 48 bytes of
				// the input. An array shorter than 48 is first replaced by a new 48-byte one, and
				// the bytes read are kept without the terminator and length checks that unpack
				// applies.
				int  szRoleNameCalc = 48;
				
				if (szRoleName.GetLength(0) < szRoleNameCalc)
				{
					szRoleName = new byte[LENGTH_szRoleName];
				}
				
				ret = srcBuf.readCString(ref szRoleName, szRoleNameCalc);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;
				ret = srcBuf.readInt32(ref iCountrySilver);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bCountryPowerType);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bStatus);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iHPPercent);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iHurtedTimeS);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iUnAttackTime);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bKillCountryID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt64(ref ullKillRoleID);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// szKillRoleName is read the same fixed way, 48 bytes, and the array is grown to
				// LENGTH_szKillRoleName first if it is shorter.
				int  szKillRoleNameCalc = 48;
				
				if (szKillRoleName.GetLength(0) < szKillRoleNameCalc)
				{
					szKillRoleName = new byte[LENGTH_szKillRoleName];
				}
				
				ret = srcBuf.readCString(ref szKillRoleName, szKillRoleNameCalc);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					return ret;
				return ret;
			}

			public TdrError.ErrorType visualize(ref string    buffer,int indent, char separator)
			{
			    TdrVisualBuf    destBuf = new TdrVisualBuf();
				TdrError.ErrorType  flag = visualize(ref destBuf , indent , separator);
				buffer = destBuf.getVisualBuf();
				
				return flag;
			}
    		
			/// <summary>
			/// Single-byte fields print as two-digit hex (a bStatus of 2 shows as 0x02), the Int32
			/// fields and ullKillRoleID print in decimal, and both names go through printString.
			/// The first print that fails ends the method.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasKing]", "0x{0:x2}", bHasKing);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountrySilver]", "{0:d}", iCountrySilver);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryPowerType]", "0x{0:x2}", bCountryPowerType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHPPercent]", "{0:d}", iHPPercent);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHurtedTimeS]", "{0:d}", iHurtedTimeS);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnAttackTime]", "{0:d}", iUnAttackTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKillCountryID]", "0x{0:x2}", bKillCountryID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullKillRoleID]", "{0:d}", ullKillRoleID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szKillRoleName]", szKillRoleName);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				return ret;
			}
    		
			/// <summary>
			/// Validates the array and size, then delegates to the overload below, which reports
			/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input.
			/// </summary>
			public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
			{
			    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				TdrReadBuf readBuf = new TdrReadBuf(ref buffer , size);
			    TdrError.ErrorType  flag = getSizeInfo(readBuf, ref sizeInfo);
				
				return flag;
			}
			
			public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
			{

    			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
}
