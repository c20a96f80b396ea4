/*
 * Defines five record types that write themselves into byte buffers through TdrWriteBuf, read
 * themselves back through TdrReadBuf, and print themselves as text through TdrVisualBuf.
 * PlayerElephantData embeds one PlayerOneElephantData, and LevelLagAwardData holds an array of
 * LevelLagAwardNode. Their pack, unpack, load and visualize methods handle their own fields in
 * declaration order and pass the same buffer to the nested objects in between. Each byte-array
 * overload validates the array, wraps it, calls the buffer overload and reports the used length.
 * Every buffer overload first clamps the cut version into BASEVERSION..CURRVERSION, and reading
 * must follow the exact field order that pack wrote.
 */
using System;

namespace net
{
/// <summary>
/// Two Int32 fields travel in the order iNearbyNum, then iTotalCalcNearbyNum. PlayerElephantData
/// packs one of these records between its own first and third fields, passing the same buffer down.
/// </summary>
public class PlayerOneElephantData:IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public PlayerOneElephantData()
		{
		}
		/// <summary>
		/// These two values bound the cut versions this type accepts. Both are 8, so every cut
		/// version that survives clamping is 8.
		/// </summary>
		public static readonly uint BASEVERSION = 8;
		public static readonly uint CURRVERSION = 8;
		public Int32 iNearbyNum;
		public Int32 iTotalCalcNearbyNum;

		/// <summary>
		/// This method does no work and returns TDR_NO_ERROR, so both fields keep their default
		/// value of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/** 按版本号打包
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// A null array, an empty array, or a size larger than the array is rejected before
				// any writer is built. In that case buffer and usedSize are left exactly as the
				// caller passed them.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建写缓冲区*/
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			/*调用写缓冲区的按版本打包*/
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			/*打包成功, 则更换引用的buff地址，并将已使用长度返回*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's reference is swapped for the writer's buffer, and usedSize is set,
				// only on success. After a failed pack both keep their previous values, so
				// usedSize must not be read as the packed length.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		
		/** 按版本打包到写缓冲区
		 * @param destBuf 目的写缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cut version of 0, or one above CURRVERSION, is treated as the current version. For
			// example, 0 or 12 becomes 8, and 8 stays 8.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = PlayerOneElephantData.CURRVERSION;
			}

			// Anything still below BASEVERSION fails before a single field is written. For
			// example, cutVer 5 returns TDR_ERR_CUTVER_TOO_SMALL.
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are written in a fixed order that unpack and load read back in the same
			// order. The first write that reports an error stops packing and its code is returned.
			iRet = destBuf.writeInt32(iNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iTotalCalcNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按版本解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按版本解包*/
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			/*将源缓冲区已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize was set above whether or not the read succeeded. After an error it holds
			// the reader's used size at the point reading stopped.
			return iRet;
		}
		
		/** 按版本解包
		 * @param srcBuf 源缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Values are read straight into the fields. A failure on the second read therefore
			// leaves iNearbyNum already replaced while iTotalCalcNearbyNum keeps its old value.
			iRet = srcBuf.readInt32(ref iNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iTotalCalcNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按指定排列方式解包*/
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			/*将已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param srcBuf 源缓冲区
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the shared reader before any field is read, and this is
			// the only step that differs from unpack. Outer records that call this load have
			// already made the same call on the same reader.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The clamping and the version check are identical to unpack, so load accepts and
			// rejects the same cut versions.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iTotalCalcNearbyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 将强结构转换为带格式的串
		 * @param buffer 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A new TdrVisualBuf collects the text. buffer receives its contents even when
			// printing fails partway, so after an error it holds only the lines printed before the
			// failing field.
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}
		/** 将强结构转换为带格式的可见串
		 * @param destBuf 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed with its bracketed name in the {0:d} decimal format, at the
			// caller's indent and separator. The first print error ends the method.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iNearbyNum]", "{0:d}", iNearbyNum); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iTotalCalcNearbyNum]", "{0:d}", iTotalCalcNearbyNum); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)  
		{
			/*检查缓冲区是否非法*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// An empty array, or a size beyond the array's length, is rejected before
				// wrapping. Otherwise the result comes entirely from the reader overload below.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			/*获取长度指示*/
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}
		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param srcBuf 源缓冲区
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)  
		{
			// No size-info field exists for this type, so this method returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	
	

	/// <summary>
	/// The wire order is iLastApplyElephantTime, then the two fields of stOneElephantData, then
	/// iLastAwardTime and iLastBetAwardTime. All other members follow the same pattern as the
	/// nested type.
	/// </summary>
	public class PlayerElephantData:IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public PlayerElephantData()
		{
			// The nested record is created here, so pack, unpack, load and visualize can call into
			// it without a null test.
			stOneElephantData = new PlayerOneElephantData ();
		}
		/// <summary>
		/// Same 8..8 range as the nested type, so the clamped cutVer handed down is always one the
		/// nested type accepts.
		/// </summary>
		public static readonly uint BASEVERSION = 8;
		public static readonly uint CURRVERSION = 8;
		public Int32 iLastApplyElephantTime;
		/// <summary>
		/// This object owns the nested record. unpack and load fill it in place rather than
		/// replacing the reference.
		/// </summary>
		public PlayerOneElephantData stOneElephantData;
		public Int32 iLastAwardTime;
		public Int32 iLastBetAwardTime;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/** 按版本号打包
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// The buffer checks and the replace-on-success rule match the nested type's
				// byte-array pack.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建写缓冲区*/
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			/*调用写缓冲区的按版本打包*/
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			/*打包成功, 则更换引用的buff地址，并将已使用长度返回*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		
		/** 按版本打包到写缓冲区
		 * @param destBuf 目的写缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				// The version is clamped before it is handed down, so a caller asking for 0
				// reaches the nested pack as 8 rather than 0.
				cutVer = PlayerElephantData.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iLastApplyElephantTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The nested record writes into the same writer, directly after
			// iLastApplyElephantTime. A nested error is returned as is, and the last two fields
			// are then not written.
			iRet = stOneElephantData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iLastAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iLastBetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按版本解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按版本解包*/
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			/*将源缓冲区已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize covers everything the reader consumed, including the nested record's
			// fields, whether or not the read succeeded.
			return iRet;
		}
		
		/** 按版本解包
		 * @param srcBuf 源缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				// The clamped value is the one passed to the nested unpack below.
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iLastApplyElephantTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The nested unpack continues from the reader position left after
			// iLastApplyElephantTime. Reordering these calls would shift every later field.
			iRet = stOneElephantData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iLastAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iLastBetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按指定排列方式解包*/
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			/*将已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param srcBuf 源缓冲区
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is set on the reader before the first read. The nested load below
			// makes the same call again on the same reader.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iLastApplyElephantTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The nested load is used here, not unpack, so the embedded fields are read the same
			// way as this record's own fields.
			iRet = stOneElephantData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iLastAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iLastBetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 将强结构转换为带格式的串
		 * @param buffer 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}
		/** 将强结构转换为带格式的可见串
		 * @param destBuf 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLastApplyElephantTime]", "{0:d}", iLastApplyElephantTime); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A label line for the nested record is printed before its fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[stOneElephantData]", true); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged. Otherwise the nested fields go one
			// level deeper, so indent 2 prints stOneElephantData's lines at indent 3.
			if (0 > indent)
			{
				iRet = this.stOneElephantData.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = this.stOneElephantData.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The remaining two fields print at this record's own indent, after all of the nested
			// record's lines.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLastAwardTime]", "{0:d}", iLastAwardTime); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLastBetAwardTime]", "{0:d}", iLastBetAwardTime); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)  
		{
			/*检查缓冲区是否非法*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// The same length and size checks as the nested type apply here, and then the call
				// is delegated.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			/*获取长度指示*/
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}
		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param srcBuf 源缓冲区
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)  
		{
			// This method returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	
	

	/// <summary>
	/// A single Int32 record whose accepted cut version range is 11..11. Cut versions of 0 or above
	/// 11 become 11, while 1 through 10 are rejected with TDR_ERR_CUTVER_TOO_SMALL.
	/// </summary>
	public class PlayerFamilyShilianyinData:IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public PlayerFamilyShilianyinData()
		{
		}
		public static readonly uint BASEVERSION = 11;
		public static readonly uint CURRVERSION = 11;
		public Int32 iDailyProgressAwardCount;

		/// <summary>
		/// Does nothing and returns TDR_NO_ERROR, so iDailyProgressAwardCount keeps its default
		/// value of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/** 按版本号打包
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建写缓冲区*/
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			/*调用写缓冲区的按版本打包*/
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			/*打包成功, 则更换引用的buff地址，并将已使用长度返回*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// As in the other types, the buffer reference and usedSize change only when pack
				// succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		
		/** 按版本打包到写缓冲区
		 * @param destBuf 目的写缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				// For example, a cut version of 0 or 20 becomes 11 here, and 9 fails at the check
				// below.
				cutVer = PlayerFamilyShilianyinData.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// This is the only field, so a successful pack writes exactly one Int32.
			iRet = destBuf.writeInt32(iDailyProgressAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按版本解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按版本解包*/
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			/*将源缓冲区已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize is assigned even when unpack failed.
			return iRet;
		}
		
		/** 按版本解包
		 * @param srcBuf 源缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The only field is read straight into iDailyProgressAwardCount, and it keeps its old
			// value if the read fails.
			iRet = srcBuf.readInt32(ref iDailyProgressAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按指定排列方式解包*/
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			/*将已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param srcBuf 源缓冲区
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader setting is applied before the single field is read, which is the only
			// difference from unpack.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iDailyProgressAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 将强结构转换为带格式的串
		 * @param buffer 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			// The string is filled from the visual buffer whatever the print result was.
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}
		/** 将强结构转换为带格式的可见串
		 * @param destBuf 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A single line is printed with the field's bracketed name and decimal value.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iDailyProgressAwardCount]", "{0:d}", iDailyProgressAwardCount); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)  
		{
			/*检查缓冲区是否非法*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// The array checks are the same as the other types' getSizeInfo wrappers.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			/*获取长度指示*/
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}
		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param srcBuf 源缓冲区
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)  
		{
			// This method returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	
	

	/// <summary>
	/// Holds an Int32 id followed by one UInt8 status. LevelLagAwardData keeps a 20-slot array of
	/// these and serializes them back to back.
	/// </summary>
	public class LevelLagAwardNode:IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public LevelLagAwardNode()
		{
		}
		/// <summary>
		/// The accepted range is 1..1. Because 0 and any value above 1 are both clamped to 1, every
		/// cut version passed in ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iActID;
		public byte bStatus;

		/// <summary>
		/// Does nothing and returns TDR_NO_ERROR, so iActID and bStatus stay zero until they are
		/// set or read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/** 按版本号打包
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建写缓冲区*/
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			/*调用写缓冲区的按版本打包*/
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			/*打包成功, 则更换引用的buff地址，并将已使用长度返回*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize are updated only after both fields were written
				// without error.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		
		/** 按版本打包到写缓冲区
		 * @param destBuf 目的写缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				// For example, a cut version of 0 or 4 is turned into 1.
				cutVer = LevelLagAwardNode.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iActID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// bStatus is written as UInt8 right after iActID. The reading methods use readUInt8 in
			// the same position to keep the layout aligned.
			iRet = destBuf.writeUInt8(bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按版本解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按版本解包*/
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			/*将源缓冲区已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize is reported from the reader whether or not the node was read successfully.
			return iRet;
		}
		
		/** 按版本解包
		 * @param srcBuf 源缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iActID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// If this read fails, iActID has already been overwritten while bStatus keeps its
			// previous value.
			iRet = srcBuf.readUInt8(ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按指定排列方式解包*/
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			/*将已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param srcBuf 源缓冲区
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// When LevelLagAwardData loads its slots, each node's load makes this call again on
			// the same reader before reading its own fields.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iActID);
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

		/** 将强结构转换为带格式的串
		 * @param buffer 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}
		/** 将强结构转换为带格式的可见串
		 * @param destBuf 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Both fields print in the same {0:d} decimal format, including the byte-sized
			// bStatus.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iActID]", "{0:d}", iActID); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bStatus]", "{0:d}", bStatus); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)  
		{
			/*检查缓冲区是否非法*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// Only the array length and size are checked before the reader is created.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			/*获取长度指示*/
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}
		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param srcBuf 源缓冲区
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)  
		{
			// This method returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	
	

	/// <summary>
	/// Holds a count, iActNum, plus a 20-slot array. pack, unpack and visualize handle only the
	/// first iActNum slots and require 0 &lt;= iActNum &lt;= 20, while load always reads 20 slots
	/// and does not range-check the count.
	/// </summary>
	public class LevelLagAwardData:IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public LevelLagAwardData()
		{
			// All 20 slots are filled with empty nodes, so pack and visualize can index any slot
			// below the count without creating nodes first.
			astAwardData = new LevelLagAwardNode[20];
			for (int i=0; i < 20; ++i)
			{
				astAwardData[i] = new LevelLagAwardNode();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The number of slots in use. No method keeps it in step with the array on its own, so
		/// callers set it together with the entries they fill.
		/// </summary>
		public Int32 iActNum;
		public LevelLagAwardNode[] astAwardData;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/** 按版本号打包
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// The byte-array checks are the same as in the single-value types.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建写缓冲区*/
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			/*调用写缓冲区的按版本打包*/
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			/*打包成功, 则更换引用的buff地址，并将已使用长度返回*/
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// For example, a successful pack with iActNum 3 reports a used size that covers
				// the count plus three nodes.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		
		/** 按版本打包到写缓冲区
		 * @param destBuf 目的写缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				// With a 1..1 range, every incoming cut version is turned into 1 and passed to
				// each node.
				cutVer = LevelLagAwardData.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count goes out first, so readers learn how many nodes follow before reading any
			// of them.
			iRet = destBuf.writeInt32(iActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A count below 0 or above 20 ends packing with an error code before any node is
			// written. For example, iActNum 21 returns TDR_ERR_REFER_SURPASS_COUNT.
			if (iActNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iActNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// This matters when astAwardData was replaced with a shorter array. For example, a
			// 5-slot array with iActNum 8 returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if (astAwardData.Length < iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iActNum nodes are written. With iActNum 3, nodes 0, 1 and 2 follow
			// the count, each as an Int32 and a byte, and slots 3 through 19 are not written.
			for (uint i=0; i<iActNum; i++)
			{
				iRet = astAwardData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/** 按版本解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按版本解包*/
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			/*将源缓冲区已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize reflects the count plus however many nodes were consumed before success or
			// the first error.
			return iRet;
		}
		
		/** 按版本解包
		 * @param srcBuf 源缓冲区
		 * @param cutVer 版本截断号
		 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is stored in iActNum before it is checked. A rejected value such as -1 or
			// 25 therefore stays in the field after the error return.
			iRet = srcBuf.readInt32(ref iActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The range check runs before the count sizes or drives anything, so a bad count stops
			// reading before any node.
			if (iActNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iActNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A new array is allocated only when the current one is shorter than the count, and
			// then with exactly iActNum slots. With the constructor's 20-slot array this branch is
			// skipped for every accepted count, and slots at or beyond iActNum keep their earlier
			// contents.
			if (astAwardData.Length < iActNum)
			{
				astAwardData = new LevelLagAwardNode[iActNum];
				for (int i=0; i < iActNum; ++i)
				{
					astAwardData[i] = new LevelLagAwardNode();
				}
			}
			// The nodes are read from the reader in the order pack wrote them, so slot i receives
			// the i-th node that follows the count.
			for (uint i=0; i<iActNum; i++)
			{
				iRet = astAwardData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			/*检查缓冲区是否非法*/
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			/*调用读缓冲区的按指定排列方式解包*/
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			/*将已使用长度返回*/
			usedSize = srcBuf.getUsedSize();

			// usedSize is reported from the reader whatever the load result was.
			return iRet;
		}
		
		/** 按指定排列方式解包
		 * @param srcBuf 源缓冲区
		 * @param cutver 版本截断号
		 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader setting is applied once here, and each node's load applies it again.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iActNum is read but neither checked nor used to bound the loop below. It only
			// records the value found in the stream.
			iRet = srcBuf.readInt32(ref iActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A full 20-slot array is restored if a shorter one was assigned, because the loop
			// below indexes all 20 slots.
			if (astAwardData.Length < 20)
			{
				astAwardData = new LevelLagAwardNode[20];
				for (int i=0; i < 20; ++i)
				{
					astAwardData[i] = new LevelLagAwardNode();
				}
			}
			// All 20 nodes are read whatever iActNum says. With iActNum 2, load still consumes 20
			// nodes from the reader and overwrites slots 2 through 19 with the data that follows.
			for (uint i=0; i<20; i++)
			{
				iRet = astAwardData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/** 将强结构转换为带格式的串
		 * @param buffer 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			// The text is copied out even if a node failed to print.
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}
		/** 将强结构转换为带格式的可见串
		 * @param destBuf 转换后的串
		 * @param separator 元素间隔符
		 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The count line is printed first, then one block per used slot.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iActNum]", "{0:d}", iActNum); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count is checked again here because visualize may run on values set directly
			// rather than unpacked. An out-of-range count returns after only the count line has
			// been printed.
			if (iActNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iActNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iActNum; i++)
			{
				// Slots set to null are skipped, and no label is printed for them. With iActNum 0
				// only the count line appears.
				if (null == astAwardData[i])
				{
					continue;
				}
				// Prints the array label together with index i ahead of that node's fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astAwardData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// Negative indents pass through unchanged. Otherwise node fields print one level
				// deeper, so indent 0 gives node lines at indent 1.
				if (0 > indent)
				{
					iRet = this.astAwardData[i].visualize(ref destBuf,indent,separator);
				}
				else
				{
					iRet = this.astAwardData[i].visualize(ref destBuf,indent+1,separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param buffer 源缓冲区
		 * @param size 源缓冲区长度
		 */
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)  
		{
			/*检查缓冲区是否非法*/
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				// The wrapper checks the array's length and the size, then delegates.
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			/*创建源缓冲区*/
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			/*获取长度指示*/
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

			return iRet;
		}
		/** 按指定排列方式获取当前包所含的实际长度指示
		 * @param srcBuf 源缓冲区
		 */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)  
		{
			// No size-info field is defined for this array record, so this method returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not touch sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	
	

}
