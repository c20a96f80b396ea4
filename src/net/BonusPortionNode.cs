/*
 * Converts one portion record to and from byte buffers: a 64-bit ID, a zero-terminated name of up
 * to 47 characters, and a 32-bit amount, always in that order. pack and unpack put a 4-byte length
 * before the name, where the length counts the terminator. load instead reads the name as a fixed
 * 48-byte block. The byte-array overloads check their arguments, wrap the array in a reader or
 * writer, and delegate to the buffer-object overloads, which also serve as the nested calls for
 * containing records.
 */
using System;

namespace net
{
	/// <summary>
	/// The name array starts at its 48-byte limit, so pack and load can use it without
	/// reallocating.
	/// </summary>
	public class BonusPortionNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public BonusPortionNode() 
		{
			szRolename = new byte[48];
		}
		
		/// <summary>
		/// Changes no state and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array. The buffer and usedSize
		/// are updated only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above 1, is treated as 1. With both version constants at 1,
			// the version-too-small branch cannot trigger.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(this.ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The offset is saved and 4 bytes are reserved. After the name and a zero byte are
			// written, their byte count fills the reserved slot. An empty name writes only the
			// terminator, so the prefix is 1.
			int usedLenFieldPodStr = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;				
			}	
			int PodStrCurrUsedSize = destBuf.getUsedSize();
			int srcRolenameCharNum = TdrTypeUtil.cstrlen(this.szRolename); 
			// Allows 47 characters, leaving room for the terminator within LENGTH_szRolename.
			if (srcRolenameCharNum >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szRolename, srcRolenameCharNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int rolenameUsedLen = destBuf.getUsedSize() - PodStrCurrUsedSize;
			ret = destBuf.writeUInt32((uint)rolenameUsedLen,usedLenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iMoney);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// usedSize is reported even when reading fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}	

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref this.ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The length must fit in the remaining input. It may grow the name array only up to 48
			// bytes, and it must be at least 1.
			uint LenFieldPodStr = 0;
			ret = srcBuf.readUInt32(ref LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (LenFieldPodStr > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (LenFieldPodStr > szRolename.GetLength(0))
			{
				if (LenFieldPodStr <= LENGTH_szRolename)
				{
					szRolename = new byte[LenFieldPodStr];					
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > LenFieldPodStr)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szRolename,(int)LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last byte must be zero, and no earlier zero may appear. For a length of 4, "ab"
			// followed by two zeros fails, because cstrlen + 1 is 3.
			if (szRolename[LenFieldPodStr - 1] != 0)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}
			int szRolenameCharsNum = TdrTypeUtil.cstrlen(szRolename) + 1;
			if (LenFieldPodStr != szRolenameCharsNum)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}	

			ret = srcBuf.readInt32(ref this.iMoney);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
	
		public  TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) 
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
	
		/// <summary>
		/// Fixed layout: after disableEndian, the name is read as exactly 48 bytes with no prefix
		/// and no terminator checks.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref this.ullRoleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int LenFieldPodStr = 48;
			if (LenFieldPodStr > this.szRolename.GetLength(0))
			{
				szRolename = new byte[LENGTH_szRolename];
			}
			ret = srcBuf.readCString(ref this.szRolename, LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMoney);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		


		
		public  TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator) 
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			buffer= visualBuf.getVisualBuf();

			return ret;
		}
	
		/// <summary>
		/// Prints the ID and amount in decimal, with the name between them.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", (this.ullRoleID));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", this.szRolename);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", (this.iMoney));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Caps name growth in unpack, and sets the array size load allocates.
		/// </summary>
		public static readonly uint LENGTH_szRolename = 48;

		/// <summary>
		/// Checks the arguments and then returns the result of the overload below.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



		public ulong ullRoleID;  /* [角色ID] */
		public byte[] szRolename;      /* [角色名] */
		public int iMoney;       /* [额度] */
	};
}
