/*
 * Serializes a help-star record: two counters, a nested equipment record, a list of up to 10
 * helper ids, a list of up to 50 help entries, a gender byte and a timestamp. pack and unpack use
 * a variable-length layout in which each list follows an Int16 count. Only that many entries are
 * moved, and the counts are checked to lie in 0..10 and 0..50. load instead reads a fixed layout
 * with all 10 ids and all 50 entries whatever the counts say, after calling disableEndian. Nested
 * records are delegated to FamilyMemberStarEquipData and FamilyMemberHelpStarList with the same
 * cutVer, and every step stops at the first error code.
 */
using System;

namespace net
{
	public class FamilyMemberHelpStarData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iHelpValue;
		/// <summary>
		/// Created eagerly so pack, unpack and load can call into it without a null check.
		/// </summary>
		public FamilyMemberStarEquipData stOwnEquip = new FamilyMemberStarEquipData();
		public Int16 shHelpCount;
		public Int16 shBeHelpCount;
		/// <summary>
		/// The capacity of 10 matches the upper bound checked on shBeHelpCount. Only the first
		/// shBeHelpCount entries are packed.
		/// </summary>
		public UInt64[] aullHeperRoleID = new UInt64[10];
		public Int16 shTotalBeHelpCount;
		/// <summary>
		/// The capacity of 50 matches the bound checked on shTotalBeHelpCount. The constructor
		/// fills every slot.
		/// </summary>
		public FamilyMemberHelpStarList[] stHelpList = new FamilyMemberHelpStarList[50];
		public byte bGender;
		public int iAddStarTimeStamp;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Fills all 50 list slots with new objects, because pack, unpack and load call methods on
		/// each element without checking for null.
		/// </summary>
		public FamilyMemberHelpStarData()
		{
			for (int i = 0; i < 50; i++ )
			{
				stHelpList[i] = new FamilyMemberHelpStarList();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iTmpRet = this.pack(ref destBuf, cutVer);
			// On failure the caller's buffer reference and usedSize are left as they were.
			if (iTmpRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iTmpRet;	
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = destBuf.writeInt32(this.iHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The nested record packs itself into the same buffer at the current position, using
			// the cutVer already normalised above.
			iRet = this.stOwnEquip.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt16(this.shHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt16(this.shBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count is range-checked only after it has been written. For a count of 11 or -1,
			// pack returns an error with the count already in destBuf, and the byte-array wrapper
			// then skips updating usedSize.
			if(0 > this.shBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.shBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// With the default array of 10, this check only matters when a caller has replaced the
			// array with a shorter one. For example, a 3-element array with shBeHelpCount 5
			// returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if (this.aullHeperRoleID.Length < this.shBeHelpCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Writes only the used ids. A count of 3 puts 3 UInt64 values (24 bytes) on the wire
			// and ignores the other 7 slots.
			for (int i = 0; i < this.shBeHelpCount; i++)
			{  
			
				iRet = destBuf.writeUInt64(this.aullHeperRoleID[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = destBuf.writeInt16(this.shTotalBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if(0 > this.shTotalBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(50 < this.shTotalBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (this.stHelpList.Length < this.shTotalBeHelpCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Each used entry packs itself in order. An error from entry i stops the loop, leaving
			// the entries before i already written.
			for (int i = 0; i < this.shTotalBeHelpCount; i++)
			{  
			
				iRet = this.stHelpList[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = destBuf.writeUInt8(this.bGender);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iAddStarTimeStamp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref this.iHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = this.stOwnEquip.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.shHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.shBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if(0 > this.shBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.shBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is grown to exactly the count only when it is too short, and it is never
			// shrunk. Slots past the count keep the values they held before this call.
			if (this.aullHeperRoleID.Length < this.shBeHelpCount)
			{
				this.aullHeperRoleID = new UInt64[this.shBeHelpCount];
			}
			for (int i = 0; i < this.shBeHelpCount; i++)
			{  
			
				iRet = srcBuf.readUInt64(ref this.aullHeperRoleID[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readInt16(ref this.shTotalBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if(0 > this.shTotalBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(50 < this.shTotalBeHelpCount )
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// A replacement list gets a new object in every slot so that the unpack loop below can
			// call into each of them.
			if (this.stHelpList.Length < this.shTotalBeHelpCount)
			{
				this.stHelpList = new FamilyMemberHelpStarList[this.shTotalBeHelpCount];
				for (int tmpIndex = 0; tmpIndex < this.shTotalBeHelpCount; tmpIndex++ )
				{
					this.stHelpList[tmpIndex] = new FamilyMemberHelpStarList();
				}
			}
			for (int i = 0; i < this.shTotalBeHelpCount; i++)
			{  
			
				iRet = this.stHelpList[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readUInt8(ref this.bGender);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iAddStarTimeStamp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load shares no code with unpack. It reads a fixed layout and does no range checks on
			// the counts.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readInt32(ref this.iHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = this.stOwnEquip.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.shHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.shBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Always reads 10 ids regardless of shBeHelpCount. For example, a record with
			// shBeHelpCount 2 still consumes 80 bytes here, so pack output with fewer than 10 ids
			// does not line up with what load reads.
			if (this.aullHeperRoleID.Length < 10 )
			{
				this.aullHeperRoleID = new UInt64[10];
			}
			for (int i = 0; i < 10; i++)
			{  
			
				iRet = srcBuf.readUInt64(ref this.aullHeperRoleID[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readInt16(ref this.shTotalBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Likewise, all 50 list entries are loaded whatever shTotalBeHelpCount holds, each
			// through the entry's own load.
			if (this.stHelpList.Length < 50)
			{
				this.stHelpList = new FamilyMemberHelpStarList[50];
				for (int tmpIndex = 0; tmpIndex < 50; tmpIndex++ )
				{
					this.stHelpList[tmpIndex] = new FamilyMemberHelpStarList();
				}
			}
			for (int i = 0; i < 50; i++)
			{  
			
				iRet = this.stHelpList[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = srcBuf.readUInt8(ref this.bGender);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iAddStarTimeStamp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf DestBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref DestBuf, indent, separator);
			buffer = DestBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpValue]", "{0:d}", this.iHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOwnEquip]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A negative indent is passed to nested records unchanged. Otherwise nesting adds one
			// level, so indent 2 prints stOwnEquip's fields at 3.
			if (0 > indent)
			{
				iRet = this.stOwnEquip.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stOwnEquip.visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shHelpCount]", "{0:d}", this.shHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shBeHelpCount]", "{0:d}", this.shBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// visualize repeats the pack range checks. Returning here leaves the fields printed so
			// far in destBuf, and the string wrapper still copies that partial text out.
			if(0 > this.shBeHelpCount)
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.shBeHelpCount)
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray is given the count, not the capacity, so only the used ids appear.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullHeperRoleID]",this.shBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Ids are printed one after another, each followed by a space. A single separator
			// follows the whole array.
			for (int i = 0; i < this.shBeHelpCount; i++)
			{
								iRet = destBuf.sprintf("{0:d} ", this.aullHeperRoleID[i]);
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shTotalBeHelpCount]", "{0:d}", this.shTotalBeHelpCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if(0 > this.shTotalBeHelpCount)
			{
			 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(50 < this.shTotalBeHelpCount)
			{
			 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the used entries are shown, each under [stHelpList] with its index. A null slot
			// is skipped rather than stopping the output.
			for (int i = 0; i < this.shTotalBeHelpCount; i++)
			{
				if (null == this.stHelpList[i])
				{
				 continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHelpList]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = this.stHelpList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stHelpList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", this.bGender);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddStarTimeStamp]", "{0:d}", this.iAddStarTimeStamp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		
		 public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{	
			
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);		
			return iRet;
		}
		
		
		/// <summary>
		/// Always returns the not-set code without reading the buffer. The byte-array overload
		/// therefore reports either this code or a parameter error.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{			
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
