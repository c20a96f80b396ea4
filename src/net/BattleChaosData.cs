/*
 * Serializes a record made of a byte bType, up to 100 ulong role IDs counted by iRoleCnt, a uint
 * dwOwnerBusID, and up to 200 user-data bytes counted by iUserDataLen. pack and unpack handle the
 * fields in declaration order, but only the first count entries of each list, after checking each
 * count against zero and its limit. load reads the same order but always reads all 100 IDs and all
 * 200 bytes. Each byte[] overload wraps the array in a TdrWriteBuf or TdrReadBuf and forwards to
 * the overload that takes that buffer. visualize renders the same fields as text through
 * TdrVisualBuf.
 */
namespace net
{
    #region global define
    #endregion
    #region struct
	/// <summary>
	/// tagBattleChaosData
	/// <summary>
	/// <property>
	///   <column name="ColumnName"    value="bType" />
	///   <column name="Descript"      value="匹配类型:0:可参战人，1:观察者" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="iRoleCnt" />
	///   <column name="Reference"     value="100" />
	///   <column name="Descript"      value="战场角色个数" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="aRoleIDList" />
	///   <column name="Reference"     value="iRoleCnt" />
	///   <column name="Descript"      value="战场角色ID列表" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="dwOwnerBusID" />
	///   <column name="Descript"      value="战场拥有者id，通常为匹配房间拥有者，可为空值" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="iUserDataLen" />
	///   <column name="Reference"     value="200" />
	///   <column name="Descript" value="用户自定义数据长度"/>
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="szUserData" />
	///   <column name="Refer"     value="iUserDataLen" />
	///   <column name="Descript"      value="用户自定义数据" />
	/// </property>
	/// </summary>
	///		<entry cname="bType" type="byte" units="" default="" min="" max="" entry_name="" desc="匹配类型:0:可参战人，1:观察者" refer=""/>
	///		<entry cname="iRoleCnt" type="int" units="" default="" min="" max="" entry_name="" desc="战场角色个数" refer="100"/>
	///		<entry cname="aRoleIDList" type="ulong" units="" expandable="1" expandableDefaultNumber="" min="" max="" desc="战场角色ID列表" refer="iRoleCnt"/>
	///		<entry cname="dwOwnerBusID" type="uint" units="" default="" min="" max="" entry_name="" desc="战场拥有者id，通常为匹配房间拥有者，可为空值" refer=""/>
	///		<entry cname="iUserDataLen" type="int" units="" default="" min="" max="" entry_name="" desc="用户自定义数据长度" refer="200"/>
	///		<entry cname="szUserData" type="uint8" units="-" expandable="1" expandableDefaultNumber="-" min="-" max="-" text="0" desc="用户自定义数据" refer="iUserDataLen"/>
	public class BattleChaosData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates both lists at their maximum sizes, so pack accepts any in-range count
		/// without TDR_ERR_VAR_ARRAY_CONFLICT, and load can fill them in place.
		/// </summary>
		public BattleChaosData ()
		{
			aRoleIDList = new ulong[100];
			szUserData = new byte[200];
		}
		
		/// <summary>
		/// Every entry point that takes cutVer replaces 0, or any value above CURRVERSION, with
		/// CURRVERSION before comparing it with BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
        #region READ and WRITE
        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, then packs into the
        /// first size bytes. Only on success does it store the array from getBeginPtr and the
        /// written byte count; on error usedSize is not assigned.
        /// </summary>
        public  TdrError.ErrorType pack(
       	ref byte[] buffer, 
		int size,
		ref  int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

        public  TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf, 		
		uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// For example, a cutVer of 5 becomes 1, and so does a cutVer of 0.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// This write order is the order unpack and load read back, so reordering any write
			// breaks both readers.
			ret = destBuf.writeUInt8(bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// The count is written before it is range-checked, so on a count error destBuf already
			// holds bType and the count.
			ret = destBuf.writeInt32(iRoleCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				// Allowed counts are 0 through 100, and the array must hold at least that many
				// entries or pack returns before the loop. With iRoleCnt 2, only aRoleIDList[0]
				// and [1] are written and the other slots are ignored.
				if (0 > iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (100 < iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				if (aRoleIDList.Length < iRoleCnt) 
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;        
				}
				
				for (int i = 0; i < iRoleCnt; i++)
				{
					ret = destBuf.writeUInt64(aRoleIDList[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			ret = destBuf.writeUInt32(dwOwnerBusID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// User data follows the same count-then-entries pattern, with a limit of 200.
			ret = destBuf.writeInt32(iUserDataLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				if (0 > iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (200 < iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				if (szUserData.Length < iUserDataLen) 
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;        
				}
				
				for (int i = 0; i < iUserDataLen; i++)
				{
					ret = destBuf.writeUInt8(szUserData[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			return ret;
		}
		#endregion 
        /// <summary>
        /// Same buffer checks as pack. usedSize is assigned from srcBuf even when ret is an error,
        /// so it shows how far reading got.
        /// </summary>
        public  TdrError.ErrorType unpack(
        ref byte[] buffer, 
		int size,
		ref int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

        public  TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,  		
		uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8(ref bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iRoleCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				// Counts read from the buffer are checked before any entry is read: a negative
				// count gives TDR_ERR_MINUS_REFER_VALUE and one above 100 gives
				// TDR_ERR_REFER_SURPASS_COUNT.
				if (0 > iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (100 < iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				// An array shorter than the incoming count is replaced by one exactly that long;
				// otherwise the existing array is reused, so slots from iRoleCnt on keep their
				// earlier contents. For example, after unpacking 3 IDs into the default array,
				// slots 3 to 99 are untouched.
				if (aRoleIDList.Length < iRoleCnt)
				{
					aRoleIDList = new ulong[iRoleCnt];
				}
				
				for (i = 0; i < iRoleCnt; i++)
				{
					// A read error stops here, with earlier slots already overwritten and iRoleCnt
					// already holding the new count.
					ret = srcBuf.readUInt64(ref aRoleIDList[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			ret = srcBuf.readUInt32(ref dwOwnerBusID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iUserDataLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				if (0 > iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (200 < iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				// Same grow-or-reuse rule as the ID list, with the 200 limit; bytes beyond
				// iUserDataLen keep their old values.
				if (szUserData.Length < iUserDataLen)
				{
					szUserData = new byte[iUserDataLen];
				}
				
				for (i = 0; i < iUserDataLen; i++)
				{
					ret = srcBuf.readUInt8(ref szUserData[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			return ret;
		}
		


		public  TdrError.ErrorType load(
		ref byte[] buffer,
		int size,
		ref int usedSize, 
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size  > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		public  TdrError.ErrorType load(
		ref TdrReadBuf srcBuf, 
		uint cutVer)
		{
			// Called on the caller's srcBuf before the first read, so it applies to every field
			// read below.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8(ref bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// iRoleCnt is stored as read; the ID list below is read in full whatever its value.
			ret = srcBuf.readInt32(ref iRoleCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				// This layout always holds 100 IDs: a shorter array is replaced by a 100-slot one
				// and all 100 are read. For example, iRoleCnt 2 still consumes 100 IDs before
				// dwOwnerBusID.
				if (aRoleIDList.Length < 100)
				{
					aRoleIDList = new ulong[100];
				}
				
				for (i = 0; i < 100; i++)
				{
					ret = srcBuf.readUInt64(ref aRoleIDList[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			ret = srcBuf.readUInt32(ref dwOwnerBusID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iUserDataLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				// Likewise, all 200 user-data bytes are read whatever iUserDataLen says.
				if (szUserData.Length < 200)
				{
					szUserData = new byte[200];
				}
				
				for (i = 0; i < 200; i++)
				{
					ret = srcBuf.readUInt8(ref szUserData[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			return ret;
		}

		/// <summary>
		/// buffer is assigned the rendered text even when the inner visualize stops on an error, so
		/// it can hold partial output.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		
		/// <summary>
		/// Each list gets a printArray header with its count, then its entries, then one separator.
		/// A count outside 0..100 or 0..200 returns an error after the earlier fields have already
		/// been printed.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iRoleCnt]", "{0:d}", iRoleCnt);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			{
				int i;
				if (0 > iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (100 < iRoleCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aRoleIDList]", iRoleCnt);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				
				for (i = 0; i < iRoleCnt; i++)
				{
					// The IDs are printed one after another, each followed by a space; only
					// one separator follows the whole list.
					ret = destBuf.sprintf("{0:d} ", aRoleIDList[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				}
				
				ret = destBuf.sprintf("{0}", separator);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwOwnerBusID]", "{0:d}", dwOwnerBusID);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iUserDataLen]", "{0:d}", iUserDataLen);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			{
				int i;
				if (0 > iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				
				if (200 < iUserDataLen)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szUserData]", iUserDataLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				
				for (i = 0; i < iUserDataLen; i++)
				{
					// Each byte uses the format 0x{0:x2}, with nothing between bytes, unlike the
					// space printed after each role ID.
					ret = destBuf.sprintf("0x{0:x2}", szUserData[i]);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				}
				
				ret = destBuf.sprintf("{0}", separator);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(
		byte[] buffer,
		int size,
		ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
							
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);

			return ret;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
					}



        #region 成员变量定义
        public byte		bType;					//匹配类型:0:可参战人，1:观察者
				/// <summary>
				/// Number of valid entries in aRoleIDList; pack, unpack and visualize accept 0 to
				/// 100.
				/// </summary>
				public int iRoleCnt;					//战场角色个数
				/// <summary>
				/// Slots past iRoleCnt are ignored by pack and visualize, but load overwrites all
				/// 100.
				/// </summary>
				public ulong []aRoleIDList;				//战场角色ID列表
				public uint		dwOwnerBusID;					//战场拥有者id，通常为匹配房间拥有者，可为空值
				/// <summary>
				/// Number of valid bytes in szUserData; pack, unpack and visualize accept 0 to 200.
				/// </summary>
				public int iUserDataLen;					//用户自定义数据长度
				public byte []szUserData;				//用户自定义数据
        #endregion
    }
    #endregion

}
