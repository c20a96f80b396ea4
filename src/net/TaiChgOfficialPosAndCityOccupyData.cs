/*
 * Serializes three city records to and from byte buffers through the Tdr read and write buffers: a
 * per-city occupation record, a list of up to ten official-position records nested inside it, and
 * a two-field record for unoccupied cities. Each type offers the same entry points. A byte-array
 * pack, unpack or load checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the
 * buffer overload, which does the field-by-field work and stops at the first error code that is
 * not TDR_NO_ERROR. pack and unpack use a length-prefixed layout for strings and a count-limited
 * list. load instead reads fixed-width fields: 48 bytes per name and always ten list records. The
 * requested version cutVer is clamped into range first, and OccupyCityData writes or reads its
 * later fields only when cutVer reaches each field's VERSION_ constant, passing the same cutVer
 * down to nested records.
 */
namespace net
{
	/// <summary>
	/// Holds a count bNum and a record array; only the first bNum entries take part in pack, unpack
	/// and visualize, while load always processes all ten entries.
	/// </summary>
	public class TaiChgFamilyOfficialPosData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of valid entries in astRecordList; pack, unpack and visualize stop with
		/// TDR_ERR_REFER_SURPASS_COUNT when it is above 10.
		/// </summary>
		public byte bNum;
		/// <summary>
		/// Public array that the constructor fills with ten record objects, so unpack and load can
		/// read into existing entries in place.
		/// </summary>
		public TaiChgFamilyOfficialPosRecord[] astRecordList;
		
		public TaiChgFamilyOfficialPosData()
		{
		  int i;
		  // Ten matches both the upper bound enforced on bNum and the fixed number of records load
		  // reads, so every index from 0 to 9 has a record object ready.
		  astRecordList = new TaiChgFamilyOfficialPosRecord[10];
		  for (i = 0; i < 10; i++)
		    astRecordList[i] = new TaiChgFamilyOfficialPosRecord();
		}
		
		/// <summary>
		/// BASEVERSION and CURRVERSION are equal, so after clamping every accepted cutVer becomes
		/// 8, and any value from 1 to 7 is refused.
		/// </summary>
		public static readonly uint BASEVERSION = 8;
		public static readonly uint CURRVERSION = 8;
				
		/// <summary>
		/// TaiChgFamilyOfficialPosData的构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Sets no fields and always succeeds; OccupyCityData calls it for this record when the
			// stream version is too old to contain it, so any earlier contents of bNum and the
			// records stay as they were.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		///TaiChgFamilyOfficialPosData的pack函数
		/// <param name="buffer">输出参数，输出buffer</param>
		/// <param name="size">传入参数，打包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经打包的大小</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				// Rejects a null or empty array, or a size larger than the array, before any
				// buffer object is made; buffer and usedSize are left untouched in that case.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化写缓冲区
		  	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
		  	// buffer and usedSize are replaced only on success, so after a failed pack the
		  	// caller's usedSize keeps its old value.
		  	if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		buffer = destBuf.getBeginPtr();
		  		usedSize = destBuf.getUsedSize();
		  	}
			
		  	return iRet;
		}
		
		/// <summary>
		///TaiChgFamilyOfficialPosData的pack函数
		/// <param name="destBuf">输出参数，写缓冲区</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				// A cutVer of 0 or above CURRVERSION selects the current layout: for example 0 and
				// 14 both become 8, while 1 to 7 reach the check below and fail.
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// The one-byte count goes first so that unpack can read it before the records it
		  	// governs.
		  	iRet = destBuf.writeUInt8(bNum);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// Caps the count at the array size the constructor allocates.
			if ((int)bNum > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// astRecordList is a public field that can be replaced, so its actual length is
			// checked against bNum before indexing.
			if (astRecordList.Length < (int)bNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
		  	// Records are written in index order; for example bNum = 3 writes entries 0, 1 and 2
		  	// and leaves the other seven out of the stream.
		  	for (int i = 0; i < bNum; i++)
		  	{
		  		iRet = astRecordList[i].pack(ref destBuf, cutVer);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			return iRet;
		}
		
		/// <summary>
		///TaiChgFamilyOfficialPosData的unpack函数
		/// <param name="buffer">输入参数，待解包的buffer</param>
		/// <param name="size">传入参数，解包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解包的大小</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(
									ref byte[] buffer,
									int size,
									ref int usedSize, 
									uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
		  	// usedSize is set even when unpack fails, reporting how many bytes were consumed
		  	// before the error.
		  	usedSize = srcBuf.getUsedSize();
			
		  	return iRet;
		}
		
		/// <summary>
		///TaiChgFamilyOfficialPosData的unpack函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// The count is read straight into the bNum field, so if a later record fails the
		  	// object holds the new count with only some records refreshed.
		  	iRet = srcBuf.readUInt8(ref bNum);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// Same bound as pack, checked before any record is read so an oversized count cannot
			// index past the array.
			if ((int)bNum > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows the array only when it holds fewer than bNum entries. With the ten-entry
			// constructor array and bNum capped at 10, the existing objects are reused, and
			// entries beyond bNum keep their earlier contents.
			if (astRecordList.Length < (int)bNum)
			{
        astRecordList = new TaiChgFamilyOfficialPosRecord[(int)bNum];
        int i;
		    for (i = 0; i < (int)bNum; i++)
		      astRecordList[i] = new TaiChgFamilyOfficialPosRecord();
			}
			
		  	// Each record unpacks into an existing object; for example bNum = 2 refreshes indices
		  	// 0 and 1 and leaves 2 to 9 as they were.
		  	for (int i = 0; i < bNum; i++)
		  	{
		  		iRet = astRecordList[i].unpack(ref srcBuf, cutVer);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			return iRet;
		}
		
		/// <summary>
		/// TaiChgFamilyOfficialPosData的load函数
		/// <param name="buffer">输入参数，数据buffer</param>
		/// <param name="size">传入参数，解析缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解析的大小</param>
		/// <param name="iCutVer<">传入参数，要解析的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

	  		//创建读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
		  	usedSize = srcBuf.getUsedSize();
		  	
		  	return iRet;
		}
		
		/// <summary>
		/// TaiChgFamilyOfficialPosData的load函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="iCutVer">传入参数，要load的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the read buffer before any read, which the unpack path
			// does not do.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// Unlike unpack, bNum is read here without a range check, and it does not limit how
		  	// many records follow.
		  	iRet = srcBuf.readUInt8(ref bNum);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// Makes sure ten record slots exist, because load always reads exactly ten whatever
			// bNum says.
			if (astRecordList.Length < 10)
			{
        astRecordList = new TaiChgFamilyOfficialPosRecord[10];
        int i;
		    for (i = 0; i < 10; i++)
		      astRecordList[i] = new TaiChgFamilyOfficialPosRecord();
			}
			
		  	// Fixed-width layout: all ten records are present in the stream, so a bNum of 2 still
		  	// reads eight more records after the first two.
		  	for (int i = 0; i < 10; i++)
		  	{
		  		iRet = astRecordList[i].load(ref srcBuf, cutVer);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			
		  	return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到string中
		/// <param name="buffer">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Builds a fresh TdrVisualBuf, fills it through the buffer overload, and hands back
			// its text even when an error cut the output short.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到缓冲区destBuf中
		/// <param name="destBuf">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			 	// bNum is printed as two-digit hex, e.g. 3 shows as 0x03, before the range check,
			 	// so an over-range count still appears in the output ahead of the error.
			 	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "0x{0:x2}", bNum);
			 	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			 	{
			 		return iRet;
			 	}
			
			if ((int)bNum > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

		  	for (int i = 0; i < (int)bNum; i++)
		   	{
		   		// Null slots are skipped without output, so the printed indices can have gaps.
		   		if (astRecordList[i] == null)
		   		{
		   			continue;
		   		}

			   		// Prints the array name with index i as a header line before that record's own
			   		// fields.
			   		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecordList]", i, true);
			   		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			   		{
			   			return iRet;
			   		}
				
			   		// A negative indent is passed to the nested record unchanged; otherwise the
			   		// record is printed one level deeper than this object.
			   		if (indent < 0)
			   		{
			   			iRet = astRecordList[i].visualize(ref destBuf, indent, separator);
			   		}
			   		else
			   		{
			   			iRet = astRecordList[i].visualize(ref destBuf, indent+1, separator);
			   		}

			  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			   		{
			   			return iRet;
			   		}
		   	}
		   	
		   	return iRet;
		}

		/// <summary>
		/// 从二进制buffer中获取sizeInfo
		/// <param name="buffer">传入参数, 二进制buffer</param>
		/// <param name="size">传入参数, 二进制buffer大小</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			//参数合法性检查
			if (buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				// Checks size against the array as the other wrappers do, then delegates to the
				// overload below.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// 从TdrReadBuf中获取sizeInfo
		/// <param name="srcBuf">传入参数, 二进制buffer</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size-info field is defined for this type, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// 占领的城市信息
	/// </summary>
	public class OccupyCityData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// 地图ID，每一个城市ID不一样
		/// </summary>
		public int iMapID;
		/// <summary>
		/// 占领城市家族GID
		/// </summary>
		public ulong ullOccupyFamilyGID;
		/// <summary>
		/// 占领城市家族名字
		/// </summary>
		public byte[] szOccupyFamilyName;
		/// <summary>
		/// 城市盟主玩家ID
		/// </summary>
		public ulong ullMasterRoleID;
		/// <summary>
		/// 城市盟主玩家昵称
		/// </summary>
		public byte[] szMasterRoleName;
		/// <summary>
		/// 城市税率(万分比)
		/// </summary>
		public int iTaxRate;
		/// <summary>
		/// 占领时间，用于统计城市占领时间
		/// </summary>
		public int iOccupyTime;
		/// <summary>
		/// 城市劫匪占领标志
		/// </summary>
		public CityCutFlagData stCityCutFlagData;
		/// <summary>
		/// 本周活动排名
		/// </summary>
		public byte bWeekFamilyRank;
		/// <summary>
		/// 太傅离任任官事件(相对应至今几天),只保留10个离任职位(4,10-18)
		/// </summary>
		public TaiChgFamilyOfficialPosData stTaiChgFamilyOfficialPosData;
		/// <summary>
		/// 被冻结的银币
		/// </summary>
		public long llFrozenSilver;
	
		/// <summary>
		/// Up to version 3 the stream ends after iOccupyTime. Version 4 adds stCityCutFlagData, 8
		/// adds bWeekFamilyRank and the official-position data, and 14 adds llFrozenSilver.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 14;
		/// <summary>
		/// stCityCutFlagData字段起作用的版本号
		/// </summary>
		public static readonly uint VERSION_stCityCutFlagData = 4;
		/// <summary>
		/// bWeekFamilyRank字段起作用的版本号
		/// </summary>
		public static readonly uint VERSION_bWeekFamilyRank = 8;
		/// <summary>
		/// stTaiChgFamilyOfficialPosData字段起作用的版本号
		/// </summary>
		public static readonly uint VERSION_stTaiChgFamilyOfficialPosData = 8;
		/// <summary>
		/// llFrozenSilver字段起作用的版本号
		/// </summary>
		public static readonly uint VERSION_llFrozenSilver = 14;
		/// <summary>
		/// szOccupyFamilyName字段的长度被定义为48
		/// </summary>
		public static readonly uint LENGTH_szOccupyFamilyName = 48 ;
		/// <summary>
		/// szMasterRoleName字段的长度被定义为48
		/// </summary>
		public static readonly uint LENGTH_szMasterRoleName = 48 ;
				
		/// <summary>
		/// Allocates both name buffers at the 48-byte maximum and creates the two nested records,
		/// so pack, unpack and load find no null field after construction.
		/// </summary>
		public OccupyCityData()
		{
			szOccupyFamilyName = new byte[48] ;
			szMasterRoleName = new byte[48] ;
			stCityCutFlagData = new CityCutFlagData();
			stTaiChgFamilyOfficialPosData = new TaiChgFamilyOfficialPosData();
		}
		
		/// <summary>
		/// OccupyCityData的构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Changes no field and always returns TDR_NO_ERROR.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		///OccupyCityData的pack函数
		/// <param name="buffer">输出参数，输出buffer</param>
		/// <param name="size">传入参数，打包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经打包的大小</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化写缓冲区
		  	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
		  	// As with the other wrappers, buffer and usedSize are overwritten only when packing
		  	// succeeded.
		  	if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		buffer = destBuf.getBeginPtr();
		  		usedSize = destBuf.getUsedSize();
		  	}
			
		  	return iRet;
		}
		
		/// <summary>
		///OccupyCityData的pack函数
		/// <param name="destBuf">输出参数，写缓冲区</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				// Clamping example: cutVer 0 or 20 becomes 14 and packs every field, while cutVer
				// 1 to 14 pass through unchanged because BASEVERSION is 1.
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// The write order here must match unpack and load exactly: map ID, family GID, family
		  	// name, master role ID, master name, tax rate, occupy time, then the version-gated
		  	// fields.
		  	iRet = destBuf.writeInt32(iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = destBuf.writeUInt64(ullOccupyFamilyGID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// Remembers where the four-byte length prefix starts, then reserves those four bytes
			// so the string can be written first and its length filled in afterwards.
			int szOccupyFamilyNameUsedSizeOnPack = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int szOccupyFamilyNameCurrentUsedSizeOnPack = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero. A length of 48 or more is refused,
			// leaving room for at most 47 characters plus the terminator.
			int szOccupyFamilyNameLen = TdrTypeUtil.cstrlen(szOccupyFamilyName);
			if (szOccupyFamilyNameLen >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOccupyFamilyName, szOccupyFamilyNameLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// An explicit zero follows the characters, so the encoded string always ends in a
			// terminator, which unpack verifies.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// The prefix value is the number of bytes written after the reserved slot, i.e.
			// characters plus terminator. For the name abc that is 3 + 1 = 4, which is written
			// back at the remembered offset.
			uint szOccupyFamilyNameTypeLenOnPack = (uint)(destBuf.getUsedSize() - szOccupyFamilyNameCurrentUsedSizeOnPack);
			iRet = destBuf.writeUInt32(szOccupyFamilyNameTypeLenOnPack, szOccupyFamilyNameUsedSizeOnPack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
		  	iRet = destBuf.writeUInt64(ullMasterRoleID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// Same length-prefixed encoding as the family name, applied to szMasterRoleName with
			// the same 47-character limit.
			int szMasterRoleNameUsedSizeOnPack = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int szMasterRoleNameCurrentUsedSizeOnPack = destBuf.getUsedSize();
			int szMasterRoleNameLen = TdrTypeUtil.cstrlen(szMasterRoleName);
			if (szMasterRoleNameLen >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szMasterRoleName, szMasterRoleNameLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			uint szMasterRoleNameTypeLenOnPack = (uint)(destBuf.getUsedSize() - szMasterRoleNameCurrentUsedSizeOnPack);
			iRet = destBuf.writeUInt32(szMasterRoleNameTypeLenOnPack, szMasterRoleNameUsedSizeOnPack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
		  	iRet = destBuf.writeInt32(iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = destBuf.writeInt32(iOccupyTime);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	// Each gated field is written only if cutVer reaches its version. For example cutVer 8
		  	// writes the cut-flag record, the rank byte and the official-position data, but stops
		  	// before llFrozenSilver.
		  	if (cutVer >= OccupyCityData.VERSION_stCityCutFlagData)
		  	{
				iRet = stCityCutFlagData.pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
		  	if (cutVer >= OccupyCityData.VERSION_bWeekFamilyRank)
		  	{
		  		iRet = destBuf.writeUInt8(bWeekFamilyRank);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			
		  	if (cutVer >= OccupyCityData.VERSION_stTaiChgFamilyOfficialPosData)
		  	{
				// This branch runs only for cutVer 8 and above, which meets the nested record's
				// BASEVERSION. Values above 8, such as 14, are clamped down to 8 inside it.
				iRet = stTaiChgFamilyOfficialPosData.pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
		  	if (cutVer >= OccupyCityData.VERSION_llFrozenSilver)
		  	{
		  		iRet = destBuf.writeInt64(llFrozenSilver);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			
			return iRet;
		}
		
		/// <summary>
		///OccupyCityData的unpack函数
		/// <param name="buffer">输入参数，待解包的buffer</param>
		/// <param name="size">传入参数，解包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解包的大小</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(
									ref byte[] buffer,
									int size,
									ref int usedSize, 
									uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
		  	// usedSize is reported even on failure, showing where reading stopped.
		  	usedSize = srcBuf.getUsedSize();
			
		  	return iRet;
		}
		
		/// <summary>
		///OccupyCityData的unpack函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				// Clamping matches pack, so a stream packed with cutVer 0 is unpacked correctly
				// with cutVer 0 as well.
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	iRet = srcBuf.readInt32(ref iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readUInt64(ref ullOccupyFamilyGID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			uint szOccupyFamilyNameTypeLenOnUnpack = 0;
			// Reads the four-byte length that pack back-filled; it counts the characters plus the
			// terminating zero.
			iRet = srcBuf.readUInt32(ref szOccupyFamilyNameTypeLenOnUnpack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// Refuses a length larger than the bytes still unread in srcBuf before anything is
			// copied.
			if ((int)szOccupyFamilyNameTypeLenOnUnpack > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// A length above the current array size either reallocates the array to exactly that
			// length, when it is at most 48, or fails with TDR_ERR_STR_LEN_TOO_BIG. With the
			// constructor's 48-byte array, any length above 48 takes the failing path.
			if ((int)szOccupyFamilyNameTypeLenOnUnpack > szOccupyFamilyName.GetLength(0))
			{
				if ((long)szOccupyFamilyNameTypeLenOnUnpack <= OccupyCityData.LENGTH_szOccupyFamilyName)
				{
					szOccupyFamilyName = new byte[(int)szOccupyFamilyNameTypeLenOnUnpack];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			
			// A zero length is refused, since even an empty name carries its terminator and so has
			// length 1.
			if (szOccupyFamilyNameTypeLenOnUnpack < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies exactly the stated number of bytes from the stream into the name array.
			iRet = srcBuf.readCString(ref szOccupyFamilyName, (int)szOccupyFamilyNameTypeLenOnUnpack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The last copied byte must be the terminating zero that pack always writes.
			if (szOccupyFamilyName[(int)szOccupyFamilyNameTypeLenOnUnpack-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen + 1 must equal the stated length, which rejects a zero byte earlier in the
			// string. Length 4 with bytes a, b, c, 0 gives 3 + 1 = 4 and passes, while a, 0, c, 0
			// gives 1 + 1 = 2 and fails.
			int szOccupyFamilyNameCountOnUnpack = TdrTypeUtil.cstrlen(szOccupyFamilyName) + 1;
			if (szOccupyFamilyNameCountOnUnpack != (int)szOccupyFamilyNameTypeLenOnUnpack)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
		  	iRet = srcBuf.readUInt64(ref ullMasterRoleID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			uint szMasterRoleNameTypeLenOnUnpack = 0;
			// The master role name goes through the same bounds, terminator and consistency checks
			// as the family name above.
			iRet = srcBuf.readUInt32(ref szMasterRoleNameTypeLenOnUnpack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if ((int)szMasterRoleNameTypeLenOnUnpack > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((int)szMasterRoleNameTypeLenOnUnpack > szMasterRoleName.GetLength(0))
			{
				if ((long)szMasterRoleNameTypeLenOnUnpack <= OccupyCityData.LENGTH_szMasterRoleName)
				{
					szMasterRoleName = new byte[(int)szMasterRoleNameTypeLenOnUnpack];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			
			if (szMasterRoleNameTypeLenOnUnpack < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szMasterRoleName, (int)szMasterRoleNameTypeLenOnUnpack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (szMasterRoleName[(int)szMasterRoleNameTypeLenOnUnpack-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szMasterRoleNameCountOnUnpack = TdrTypeUtil.cstrlen(szMasterRoleName) + 1;
			if (szMasterRoleNameCountOnUnpack != (int)szMasterRoleNameTypeLenOnUnpack)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
		  	iRet = srcBuf.readInt32(ref iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readInt32(ref iOccupyTime);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	if (cutVer >= OccupyCityData.VERSION_stCityCutFlagData)
		  	{
				iRet = stCityCutFlagData.unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			else
			{
				// For cutVer below 4 the cut-flag record is not in the stream, so construct() is
				// called on it instead of reading.
				iRet = stCityCutFlagData.construct();
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		  	if (cutVer >= OccupyCityData.VERSION_bWeekFamilyRank)
		  	{
		  		iRet = srcBuf.readUInt8(ref bWeekFamilyRank);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			else
			{
				// Fields missing from an older stream get defaults. The rank byte is set to 0 here
				// and llFrozenSilver to 0 below, while the official-position data only gets its
				// construct(), which changes nothing.
				bWeekFamilyRank = 0;
			}
			
		  	if (cutVer >= OccupyCityData.VERSION_stTaiChgFamilyOfficialPosData)
		  	{
				// Passes cutVer through; for cutVer 8 to 14 the nested unpack reads its count and
				// then that many records.
				iRet = stTaiChgFamilyOfficialPosData.unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stTaiChgFamilyOfficialPosData.construct();
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		  	if (cutVer >= OccupyCityData.VERSION_llFrozenSilver)
		  	{
		  		iRet = srcBuf.readInt64(ref llFrozenSilver);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			else
			{
				llFrozenSilver = 0;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// OccupyCityData的load函数
		/// <param name="buffer">输入参数，数据buffer</param>
		/// <param name="size">传入参数，解析缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解析的大小</param>
		/// <param name="iCutVer<">传入参数，要解析的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

	  		//创建读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
		  	usedSize = srcBuf.getUsedSize();
		  	
		  	return iRet;
		}
		
		/// <summary>
		/// OccupyCityData的load函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="iCutVer">传入参数，要load的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads the same field order as unpack, but in fixed-width form, after calling
			// disableEndian on srcBuf.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	iRet = srcBuf.readInt32(ref iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readUInt64(ref ullOccupyFamilyGID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// In load each name occupies a fixed 48-byte slot with no length prefix. The array is
			// reallocated to 48 bytes if a shorter one was assigned, and all 48 bytes are read.
			int iCountForszOccupyFamilyName = 48;
			if (szOccupyFamilyName.GetLength(0) < iCountForszOccupyFamilyName)
			{
				szOccupyFamilyName = new byte[OccupyCityData.LENGTH_szOccupyFamilyName];
			}
			// Unlike unpack, the 48 bytes are taken as read, with no terminator or
			// length-consistency check.
			iRet = srcBuf.readCString(ref szOccupyFamilyName, iCountForszOccupyFamilyName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
		  	iRet = srcBuf.readUInt64(ref ullMasterRoleID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			// The master role name is read as a second fixed 48-byte slot in the same way.
			int iCountForszMasterRoleName = 48;
			if (szMasterRoleName.GetLength(0) < iCountForszMasterRoleName)
			{
				szMasterRoleName = new byte[OccupyCityData.LENGTH_szMasterRoleName];
			}
			iRet = srcBuf.readCString(ref szMasterRoleName, iCountForszMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
		  	iRet = srcBuf.readInt32(ref iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readInt32(ref iOccupyTime);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	if (cutVer >= OccupyCityData.VERSION_stCityCutFlagData)
		  	{
				// Nested records are also read in their fixed-width form, under the same version
				// gates as unpack.
				iRet = stCityCutFlagData.load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stCityCutFlagData.construct();
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		  	if (cutVer >= OccupyCityData.VERSION_bWeekFamilyRank)
		  	{
		  		iRet = srcBuf.readUInt8(ref bWeekFamilyRank);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			else
			{
				bWeekFamilyRank = 0;
			}
			
		  	if (cutVer >= OccupyCityData.VERSION_stTaiChgFamilyOfficialPosData)
		  	{
				// The nested load reads ten position records from the stream whatever its count
				// byte holds.
				iRet = stTaiChgFamilyOfficialPosData.load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stTaiChgFamilyOfficialPosData.construct();
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		  	if (cutVer >= OccupyCityData.VERSION_llFrozenSilver)
		  	{
		  		iRet = srcBuf.readInt64(ref llFrozenSilver);
		  		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  		{
		  			return iRet;
		  		}
		  	}
			else
			{
				llFrozenSilver = 0;
			}
			
		  	return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到string中
		/// <param name="buffer">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Collects the text of every field into a new visual buffer and returns it through
			// buffer, even if printing stopped early.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到缓冲区destBuf中
		/// <param name="destBuf">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Every field is printed in declaration order, including the version-gated ones,
			// whatever version the data came from. Integers appear in decimal and the rank byte in
			// two-digit hex.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOccupyFamilyGID]", "{0:d}", ullOccupyFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Names are passed to printString as raw byte arrays.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOccupyFamilyName]", szOccupyFamilyName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", ullMasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", szMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaxRate]", "{0:d}", iTaxRate);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOccupyTime]", "{0:d}", iOccupyTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Nested records get a header line first, then their own fields one indent level
			// deeper, unless indent is negative, in which case it is passed unchanged.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCityCutFlagData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (indent < 0)
			{
				iRet = stCityCutFlagData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stCityCutFlagData.visualize(ref destBuf, indent+1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeekFamilyRank]", "0x{0:x2}", bWeekFamilyRank);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaiChgFamilyOfficialPosData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (indent < 0)
			{
				iRet = stTaiChgFamilyOfficialPosData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTaiChgFamilyOfficialPosData.visualize(ref destBuf, indent+1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFrozenSilver]", "{0:d}", llFrozenSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// 从二进制buffer中获取sizeInfo
		/// <param name="buffer">传入参数, 二进制buffer</param>
		/// <param name="size">传入参数, 二进制buffer大小</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			//参数合法性检查
			if (buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				// Validates size against the array, then delegates; the result is either this
				// parameter error or the not-set error below.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// 从TdrReadBuf中获取sizeInfo
		/// <param name="srcBuf">传入参数, 二进制buffer</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// OccupyCityData defines no size-info field, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	/// <summary>
	/// 未占领城市信息信息
	/// </summary>
	public class UnoccupyCityData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// 地图ID，每一个城市ID不一样
		/// </summary>
		public int iMapID;
		/// <summary>
		/// 城市税率(万分比)
		/// </summary>
		public int iTaxRate;
	
		/// <summary>
		/// With both versions at 1, every cutVer is clamped to 1 and none can be too small, so the
		/// version check never fails for this type.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
				
		/// <summary>
		/// UnoccupyCityData的构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Changes no field and always returns TDR_NO_ERROR.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		///UnoccupyCityData的pack函数
		/// <param name="buffer">输出参数，输出buffer</param>
		/// <param name="size">传入参数，打包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经打包的大小</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(
						ref byte[] buffer,
						int size,
						ref int usedSize,
						uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化写缓冲区
		  	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
		  	// buffer and usedSize are overwritten only when packing succeeded.
		  	if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		buffer = destBuf.getBeginPtr();
		  		usedSize = destBuf.getUsedSize();
		  	}
			
		  	return iRet;
		}
		
		/// <summary>
		///UnoccupyCityData的pack函数
		/// <param name="destBuf">输出参数，写缓冲区</param>
		/// <param name="cutVer">传入参数，要打包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// The packed form is two four-byte integers, iMapID then iTaxRate, with no
		  	// version-gated fields.
		  	iRet = destBuf.writeInt32(iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = destBuf.writeInt32(iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			return iRet;
		}
		
		/// <summary>
		///UnoccupyCityData的unpack函数
		/// <param name="buffer">输入参数，待解包的buffer</param>
		/// <param name="size">传入参数，解包缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解包的大小</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(
									ref byte[] buffer,
									int size,
									ref int usedSize, 
									uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建并初始化读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
		  	// usedSize is set even when unpacking fails part way.
		  	usedSize = srcBuf.getUsedSize();
			
		  	return iRet;
		}
		
		/// <summary>
		///UnoccupyCityData的unpack函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="cutVer">传入参数，要解包的版本</param>
		/// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	// Reads the two integers back in the order pack wrote them; if iTaxRate fails, iMapID
		  	// has already been updated.
		  	iRet = srcBuf.readInt32(ref iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readInt32(ref iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
			return iRet;
		}
		
		/// <summary>
		/// UnoccupyCityData的load函数
		/// <param name="buffer">输入参数，数据buffer</param>
		/// <param name="size">传入参数，解析缓冲区的大小</param>
		/// <param name="usedSize">输出参数，已经解析的大小</param>
		/// <param name="iCutVer<">传入参数，要解析的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//参数合法性检查
			if (buffer == null || 
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

	  		//创建读缓冲区
		  	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		  	
		  	//调用实际处理函数
		  	TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
		  	usedSize = srcBuf.getUsedSize();
		  	
		  	return iRet;
		}
		
		/// <summary>
		/// UnoccupyCityData的load函数
		/// <param name="srcBuf">输入参数，读缓冲区</param>
		/// <param name="iCutVer">传入参数，要load的版本</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on srcBuf first, then performs the same two reads as unpack,
			// since this record has no strings or lists.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//参数合法性检查
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
		  	iRet = srcBuf.readInt32(ref iMapID);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	iRet = srcBuf.readInt32(ref iTaxRate);
		  	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  	{
		  		return iRet;
		  	}
			
		  	return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到string中
		/// <param name="buffer">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// 把数值型数据类型，按指定格式打印到缓冲区destBuf中
		/// <param name="destBuf">传出参数，存放转换后的字符串</param>
		/// <param name="indent">传入参数，缩进个数</param>
		/// <param name="separator">传入参数，分隔符</param>
		/// return TdrError.ErrorType 成功时为TDR_NO_ERROR
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Both fields are printed in decimal, map ID first.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaxRate]", "{0:d}", iTaxRate);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// 从二进制buffer中获取sizeInfo
		/// <param name="buffer">传入参数, 二进制buffer</param>
		/// <param name="size">传入参数, 二进制buffer大小</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			//参数合法性检查
			if (buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0))
			{
				// Validates size against the array, then delegates to the overload below.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// 从TdrReadBuf中获取sizeInfo
		/// <param name="srcBuf">传入参数, 二进制buffer</param>
	    /// <param name="sizeInfo">传出参数, sizeinfo大小</param>
	    /// <returns>TdrError.ErrorType, 成功时为TDR_NO_ERROR</returns>
		/// </summary>	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// UnoccupyCityData defines no size-info field, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
