/*
 * Converts one bonus record to and from byte buffers in two layouts, and renders it as indented
 * text. pack and unpack use a compact layout: scalars in a fixed order, each string preceded by a
 * 4-byte length that counts its terminating zero, and only the first wReceiveNum BonusReceiveNode
 * entries, each handled by that node's own pack or unpack with the same cutVer. load reads a
 * fixed-width layout instead: a 48-byte name, all 100 node slots and a 100-byte description. Each
 * byte-array overload checks the array and size, wraps it in a reader or writer, and delegates to
 * the overload that works on that buffer object.
 */
using System;

namespace net
{
	/// <summary>
	/// Fields are public and are overwritten in place by unpack and load. The constructor sizes
	/// both byte strings to their LENGTH limits and fills every one of the 100 receive slots, so
	/// pack, unpack and load start with no null nodes.
	/// </summary>
	public class BonusDisplayInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public BonusDisplayInfo() 
		{
			szSenderRoleName = new byte[48];
			astReceiveInfo = new BonusReceiveNode[100];
			for (int i = 0; i < 100; i++) {	astReceiveInfo[i] = new BonusReceiveNode(); }
			szBonusDescription = new byte[100];
		}
		
		/// <summary>
		/// Leaves all fields as they are and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Both constants are 1. Every pack, unpack and load method checks the cutVer it is given
		/// against them.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array. The buffer and usedSize
		/// are written back only when packing succeeds, so a failed call leaves usedSize as the
		/// caller passed it.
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

			// A cutVer of 0, or one above the current version, means "current". For example, a
			// cutVer of 5 becomes 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			// With BASEVERSION and CURRVERSION both 1 and cutVer already clamped, this branch
			// cannot be reached with the present constants.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(this.ullBonusGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(this.bBonusStat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The length prefix is written after the string. The writer's offset is saved and 4
			// bytes are reserved; the characters and a zero byte are then written, and the
			// measured byte count goes into the reserved slot. For the name "abc" that is 3
			// characters plus the terminator, so the prefix is 4.
			int usedLenFieldPodStr = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;				
			}	
			int PodStrCurrUsedSize = destBuf.getUsedSize();
			int srcSenderRoleNameCharNum = TdrTypeUtil.cstrlen(this.szSenderRoleName); 
			// At most 47 characters are allowed, so the name plus its terminator fits within
			// LENGTH_szSenderRoleName, which is what unpack accepts.
			if (srcSenderRoleNameCharNum >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szSenderRoleName, srcSenderRoleNameCharNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int senderRoleNameUsedLen = destBuf.getUsedSize() - PodStrCurrUsedSize;
			ret = destBuf.writeUInt32((uint)senderRoleNameUsedLen,usedLenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iBonusValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(this.wPortionNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt16(this.wReceiveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// These checks run after the count has already been written. A count over 100, or over
			// the array length, ends packing with an error; otherwise only that many nodes are
			// written, in index order.
			if (this.wReceiveNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.wReceiveNum > astReceiveInfo.Length)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}
			for(int i = 0; i < this.wReceiveNum; i ++)
			{
				ret = astReceiveInfo[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The description uses the same reserve-then-back-fill prefix as the name. Its limit
			// is 99 characters plus the terminator.
			int usedLenFieldLongStr = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;				
			}	
			int LongStrCurrUsedSize = destBuf.getUsedSize();
			int srcBonusDescriptionCharNum = TdrTypeUtil.cstrlen(this.szBonusDescription); 
			if (srcBonusDescriptionCharNum >= 100)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(this.szBonusDescription, srcBonusDescriptionCharNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int bonusDescriptionUsedLen = destBuf.getUsedSize() - LongStrCurrUsedSize;
			ret = destBuf.writeUInt32((uint)bonusDescriptionUsedLen,usedLenFieldLongStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iSelfReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set even when ret is an error. It then shows how far reading got before
		/// stopping.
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

			ret = srcBuf.readUInt64(ref this.ullBonusGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref this.bBonusStat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The prefix counts the string bytes including the terminating zero, matching what
			// pack writes.
			uint LenFieldPodStr = 0;
			ret = srcBuf.readUInt32(ref LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A length larger than the bytes left in the reader is refused before any array is
			// allocated or filled.
			if (LenFieldPodStr > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The array is grown to exactly the declared length only if that length is within
			// LENGTH_szSenderRoleName. An existing array that is already large enough is reused,
			// and any bytes past the new string stay in it.
			if (LenFieldPodStr > szSenderRoleName.GetLength(0))
			{
				if (LenFieldPodStr <= LENGTH_szSenderRoleName)
				{
					szSenderRoleName = new byte[LenFieldPodStr];					
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero length is refused because at least the terminator must be present.
			if (1 > LenFieldPodStr)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szSenderRoleName,(int)LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// These two checks together require exactly one zero byte, placed at the end. Bytes
			// 'a','b',0 with length 3 pass. Bytes 'a',0,0 with length 3 fail the second check,
			// because cstrlen gives 1 and 1 + 1 is not 3.
			if (szSenderRoleName[LenFieldPodStr - 1] != 0)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}
			int szSenderRoleNameCharsNum = TdrTypeUtil.cstrlen(szSenderRoleName) + 1;
			if (LenFieldPodStr != szSenderRoleNameCharsNum)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}	

			ret = srcBuf.readInt32(ref this.iBonusValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wPortionNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wReceiveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The bound is the same as in pack. The array is replaced only if it is shorter than
			// the count, which can happen if a caller assigned a shorter array; otherwise existing
			// node objects are reused.
			if (this.wReceiveNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.wReceiveNum > astReceiveInfo.Length)
			{
				astReceiveInfo = new BonusReceiveNode[this.wReceiveNum];
				for (int i_1 = 0; i_1 < this.wReceiveNum; i_1++) {	astReceiveInfo[i_1] = new BonusReceiveNode(); }				
			}
			// If a node fails part way, the entries before it already hold new data and the
			// entries after it keep their previous contents.
			for(int i = 0; i < this.wReceiveNum; i ++)
			{
				ret = astReceiveInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The description goes through the same length, allocation and terminator checks as
			// the name, with LENGTH_szBonusDescription as the cap.
			uint LenFieldLongStr = 0;
			ret = srcBuf.readUInt32(ref LenFieldLongStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (LenFieldLongStr > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (LenFieldLongStr > szBonusDescription.GetLength(0))
			{
				if (LenFieldLongStr <= LENGTH_szBonusDescription)
				{
					szBonusDescription = new byte[LenFieldLongStr];					
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			if (1 > LenFieldLongStr)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szBonusDescription,(int)LenFieldLongStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (szBonusDescription[LenFieldLongStr - 1] != 0)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}
			int szBonusDescriptionCharsNum = TdrTypeUtil.cstrlen(szBonusDescription) + 1;
			if (LenFieldLongStr != szBonusDescriptionCharsNum)
			{	
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;		
			}

			ret = srcBuf.readInt32(ref this.iSelfReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
	
		/// <summary>
		/// Same argument checks as the unpack wrapper. usedSize is likewise reported whatever the
		/// result.
		/// </summary>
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
		/// Reads the fixed-width layout, which has no length prefixes and no variable node count.
		/// disableEndian is called on the reader before anything else, and the reader stays in that
		/// state for the nested node loads that follow.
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

			ret = srcBuf.readUInt64(ref this.ullBonusGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref this.bBonusStat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Exactly 48 bytes are read, whatever the string contains. The array is reallocated
			// only when it is smaller than that.
			int LenFieldPodStr = 48;
			if (LenFieldPodStr > this.szSenderRoleName.GetLength(0))
			{
				szSenderRoleName = new byte[LENGTH_szSenderRoleName];
			}
			ret = srcBuf.readCString(ref this.szSenderRoleName, LenFieldPodStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iBonusValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt16(ref this.wPortionNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// wReceiveNum is stored here, but the node loop below does not use it: load always
			// reads 100 slots.
			ret = srcBuf.readUInt16(ref this.wReceiveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Guarantees 100 non-null slots before the fixed loop that reads all of them.
			if (astReceiveInfo.Length < 100)
			{
				astReceiveInfo = new BonusReceiveNode[100];
				for (int i_1 = 0; i_1 < 100; i_1++) {	astReceiveInfo[i_1] = new BonusReceiveNode(); }				
			}
			for (int i = 0; i < 100; i ++)
			{
				ret = astReceiveInfo[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			// Exactly 100 bytes are read for the description, with no terminator or length checks.
			int LenFieldLongStr = 100;
			if (LenFieldLongStr > this.szBonusDescription.GetLength(0))
			{
				szBonusDescription = new byte[LENGTH_szBonusDescription];
			}
			ret = srcBuf.readCString(ref this.szBonusDescription, LenFieldLongStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSelfReceiveValue);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		


		
		/// <summary>
		/// Builds the text into a new TdrVisualBuf. The string is assigned even if visualizing
		/// stopped early with an error.
		/// </summary>
		public  TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator) 
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			buffer= visualBuf.getVisualBuf();

			return ret;
		}
	
		/// <summary>
		/// Prints fields in the same order pack writes them, and integers in decimal.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}", (this.ullBonusGID));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBonusStat]", "{0:d}", (this.bBonusStat));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderRoleName]", this.szSenderRoleName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusValue]", "{0:d}", (this.iBonusValue));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReceiveValue]", "{0:d}", (this.iReceiveValue));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPortionNum]", "{0:d}", (this.wPortionNum));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wReceiveNum]", "{0:d}", (this.wReceiveNum));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A count over 100 ends output with an error after the earlier fields have been
			// printed. Null entries are skipped, and each printed entry gets an index header line.
			if (this.wReceiveNum > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < this.wReceiveNum; i ++)
			{
				if (null == astReceiveInfo[i])
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReceiveInfo]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent is passed on unchanged. Otherwise nested nodes are printed one
				// level deeper than this record.
				if(indent < 0)
				{
					ret = astReceiveInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astReceiveInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBonusDescription]", this.szBonusDescription);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelfReceiveValue]", "{0:d}", (this.iSelfReceiveValue));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// These limits cap how far unpack may grow the string arrays, and they set the array size
		/// load allocates.
		/// </summary>
		public static readonly uint LENGTH_szSenderRoleName = 48;

		public static readonly uint LENGTH_szBonusDescription = 100;

		/// <summary>
		/// Checks the array and size and delegates to the overload below, so the result is the same
		/// error code.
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, without reading the buffer.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



		public ulong ullBonusGID;                /* [福袋全局ID] */
		public byte bBonusStat;                  /* [状态] */
		public byte[] szSenderRoleName;              /* [用户名] */
		public int iBonusValue;                  /* [总额度] */
		public int iReceiveValue;                /* [已领取额度] */
		public ushort wPortionNum;               /* [可领取份数] */
		/// <summary>
		/// This count decides how many astReceiveInfo entries pack, unpack and visualize touch.
		/// load reads it but ignores it.
		/// </summary>
		public ushort wReceiveNum;               /* [已经领取份数] 有效范围: 0..100 REFER=wReceiveNum */
		public BonusReceiveNode[] astReceiveInfo;   /* [领取信息] 上限: 100 */
		/// <summary>
		/// Zero-terminated bytes, packed with at most 99 characters before the terminator.
		/// </summary>
		public byte[] szBonusDescription;
		public int iSelfReceiveValue;  /* [自己领取的额度] */
	};
}
