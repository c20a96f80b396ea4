/*
 * Serializes a daily award record and a container holding a count, up to 10 such records and a
 * trailing iGetAwardTime value, over the Tdr read and write buffers. The container's pack and
 * unpack put the count first, then the first count entries back to back through each entry's own
 * methods, then iGetAwardTime, so that value's position shifts with the count. load instead reads
 * 10 entries whatever the count says before iGetAwardTime, giving a fixed layout. The byte[]
 * overloads validate the array and delegate to the buffer overloads, and visualize builds an
 * indented text dump.
 */
namespace net {
	/// <summary>
	/// One daily entry of iSeq, bIsFinished and bIsAwarded; pack, unpack, load and visualize all
	/// handle them in this order, and the container reads entries back to back, so the order
	/// decides where the next entry starts.
	/// </summary>
	public class BackflowDailyAwardData : IPackable, IUnpackable, tsf4g_csharp_interface {
		public int iSeq;
		public byte bIsFinished;
		public byte bIsAwarded;

		/// <summary>
		/// *构造函数
		///*
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType construct() {
			// Does no work and reports success; fields start at zero from their C# defaults.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// *打包到一块内存
		///*
		///*@param	buffer存放打包出的数据地址
		///*@param	size准备用于存放打包出的数据的内存的大小
		///*@param	usedSize打包完成后实际用掉的内存的大小
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// Rejects null, empty, or a size beyond the array length; for instance size 8 against
			// a 6-byte array fails before any TdrWriteBuf is created.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdr_outbuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref tdr_outbuf, cutVer);
			// On failure neither buffer nor usedSize is reassigned.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = tdr_outbuf.getBeginPtr();
				usedSize = tdr_outbuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// *打包到写缓冲区
		///*
		///*@param 	destBuf包写缓冲区对象
		///*@param 	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is pulled down to CURRVERSION; with both limits
			// at 1, cutVer is 1 by the time any field is written.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Any failed write returns at once; fields written before it have already been handed
			// to destBuf.
			iRet = destBuf.writeInt32(iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt8(bIsFinished);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt8(bIsAwarded);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *从一块内存解包
		///*
		///*@param	buffer存放所有解包出的数据内存地址
		///*@param	size数据的内存长度
		///*@param	usedSize解包完成后实际用掉的内存的大小
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref tdr_inbuf, cutVer);
			// Assigned from tdr_inbuf regardless of ret, whereas pack only sets usedSize on
			// success.
			usedSize = tdr_inbuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// *从一块内存解包
		///*
		///*@param	srcBuf包含被解包数据的读取缓冲区对象
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Field order must match pack exactly; a failing read returns at once and leaves the
			// later fields at their previous values.
			iRet = srcBuf.readInt32(ref iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bIsFinished);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bIsAwarded);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *从已扫描的Major Version的内容构造内存数据
		///*
		///*@param	buffer构造后形成的数据内存地址
		///*@param	size数据的内存长度
		///*@param	usedSize构造完成后形成的实际内存的长度
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref tdr_inbuf, cutVer);
			usedSize = tdr_inbuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// *从已扫描的Major Version的内容构造指定的数据
		///*
		///*@param	srcBuf包含用于构造目标数据的内存数据的读取缓冲区对象
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Called before anything else, including the version check; it is the one difference
			// from unpack, and it runs again for each of the 10 entries when the container loads.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet  = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bIsFinished);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bIsAwarded);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *将数据按照特定格式Dump到字符串缓冲区
		///*
		///*@param	buffer字符串缓冲区
		///*@param	indent Dump时每行缩进的Tab数
		///*@param	separator Dump时在行首Dump indent个TAB后Dump的字符
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf vbuf = new TdrVisualBuf();
			// The string overload copies out the text even if the buffer overload stopped partway
			// with an error.
			TdrError.ErrorType ret = visualize(ref vbuf, indent, separator);
			buffer = vbuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// *将数据按照特定格式Dump到可视化缓冲区
		///*
		///*@param	destBuf可视化缓冲区对象
		///*@param	indent Dump时每行缩进的Tab数
		///*@param	separator Dump时在行首Dump indent个TAB后Dump的字符
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// iSeq prints in decimal while the byte flags use two hex digits, so a bIsAwarded of 1
			// appears as 0x01.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", new object[] { iSeq });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsFinished]", "0x{0:x2}", new object[] { bIsFinished });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsAwarded]", "0x{0:x2}", new object[] { bIsAwarded });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *从包含TDR Metalib描述的信息的内存读取出选择域
		///*
		///*@param	buffer包含Meta元数据的内存
		///*@param	size元数据的内存大小
		///*@param	sizeInfo读取出的选择域
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			// buffer is used without a null check, so null throws rather than returning an error;
			// valid input reaches an overload that always fails.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(tdr_inbuf, ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// *从读取缓冲区的描述的信息读取出选择域
		///*
		///*@param	srcBuf包含Meta元数据的读取缓冲区
		///*@param	sizeInfo读取出的选择域
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
			// Never inspects srcBuf; returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as
			// passed in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}

	/// <summary>
	/// Adds iGetAwardTime after the variable-length list, so packing and unpacking must agree on
	/// bItemCnt for that trailing field to be found at the right place.
	/// </summary>
	public class BackflowDailyAwardActData : IPackable, IUnpackable, tsf4g_csharp_interface {
		public byte bItemCnt;
		public BackflowDailyAwardData[] astDailyAwardItemList;
		/// <summary>
		/// Written with writeInt32 after the entries and printed in decimal.
		/// </summary>
		public int iGetAwardTime;

		public BackflowDailyAwardActData() {
			// Ten pre-made entries match the cap of 10 that pack and unpack enforce and load
			// assumes.
			astDailyAwardItemList = new BackflowDailyAwardData[10];
			for (int i = 0; i < 10; ++i) {
				astDailyAwardItemList[i] = new BackflowDailyAwardData();
			}
		}

		/// <summary>
		/// *构造函数
		///*
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// *打包到一块内存
		///*
		///*@param	buffer存放打包出的数据地址
		///*@param	size准备用于存放打包出的数据的内存的大小
		///*@param	usedSize打包完成后实际用掉的内存的大小
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdr_outbuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref tdr_outbuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = tdr_outbuf.getBeginPtr();
				usedSize = tdr_outbuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// *打包到写缓冲区
		///*
		///*@param 	destBuf包写缓冲区对象
		///*@param 	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Written before the range check, so a count of 12 has already reached destBuf when
			// TDR_ERR_REFER_SURPASS_COUNT is returned.
			iRet = destBuf.writeUInt8(bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Catches a replaced, shorter public array: bItemCnt 4 with a 2-element array returns
			// TDR_ERR_VAR_ARRAY_CONFLICT.
			if (this.astDailyAwardItemList.Length < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < bItemCnt; i++) {
				iRet = this.astDailyAwardItemList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Comes after the packed entries, so its offset depends on bItemCnt: with count 2 it
			// follows entry 1, and with count 0 it follows the count byte directly.
			iRet = destBuf.writeInt32(iGetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *从一块内存解包
		///*
		///*@param	buffer存放所有解包出的数据内存地址
		///*@param	size数据的内存长度
		///*@param	usedSize解包完成后实际用掉的内存的大小
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref tdr_inbuf, cutVer);
			usedSize = tdr_inbuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// *从一块内存解包
		///*
		///*@param	srcBuf包含被解包数据的读取缓冲区对象
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Reallocates only when the array is too short, sizing it to exactly bItemCnt;
			// otherwise entries beyond bItemCnt keep whatever they held.
			if (this.astDailyAwardItemList.Length < bItemCnt) {
				astDailyAwardItemList = new BackflowDailyAwardData[bItemCnt];
				for (int i = 0; i < bItemCnt; i++) {astDailyAwardItemList[i] = new BackflowDailyAwardData();}
			}
			for (int i = 0; i < bItemCnt; i++) {
				iRet = this.astDailyAwardItemList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Read only after bItemCnt entries, matching pack, so this value is found only when
			// bItemCnt matches what was packed.
			iRet = srcBuf.readInt32(ref iGetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *从已扫描的Major Version的内容构造内存数据
		///*
		///*@param	buffer构造后形成的数据内存地址
		///*@param	size数据的内存长度
		///*@param	usedSize构造完成后形成的实际内存的长度
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref tdr_inbuf, cutVer);
			usedSize = tdr_inbuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// *从已扫描的Major Version的内容构造指定的数据
		///*
		///*@param	srcBuf包含用于构造目标数据的内存数据的读取缓冲区对象
		///*@param	cutVer版本号
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();

			TdrError.ErrorType iRet  = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// bItemCnt plays no part here: the array is made to hold 10 and all 10 entries are
			// loaded before iGetAwardTime, so in this layout the value sits after 10 entries even
			// when bItemCnt is 2.
			if (this.astDailyAwardItemList.Length < 10) {
				astDailyAwardItemList = new BackflowDailyAwardData[10];
				for (int i = 0; i < 10; i++) {astDailyAwardItemList[i] = new BackflowDailyAwardData();}
			}
			for (int i = 0; i < 10; i++) {
				iRet = this.astDailyAwardItemList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iGetAwardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// *将数据按照特定格式Dump到字符串缓冲区
		///*
		///*@param	buffer字符串缓冲区
		///*@param	indent Dump时每行缩进的Tab数
		///*@param	separator Dump时在行首Dump indent个TAB后Dump的字符
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf vbuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref vbuf, indent, separator);
			buffer = vbuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// *将数据按照特定格式Dump到可视化缓冲区
		///*
		///*@param	destBuf可视化缓冲区对象
		///*@param	indent Dump时每行缩进的Tab数
		///*@param	separator Dump时在行首Dump indent个TAB后Dump的字符
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemCnt]", "0x{0:x2}", new object[] { bItemCnt });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Reached after the count has been printed, so output for a count above 10 ends with
			// that line.
			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < bItemCnt; i++) {
				// Null slots produce no header and no fields.
				if (this.astDailyAwardItemList[i] == null) { continue; }
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDailyAwardItemList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				// A negative indent stays as it is for nested entries; zero or more adds one
				// level, so indent 2 shows the entry fields at 3.
				if (0 > indent) {
					iRet = this.astDailyAwardItemList[i].visualize(ref destBuf, indent, separator);
				} else {
					iRet = this.astDailyAwardItemList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			// Printed after all entries, in the same place it takes in the packed data.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGetAwardTime]", "{0:d}", new object[] { iGetAwardTime });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		/// <summary>
		/// *从包含TDR Metalib描述的信息的内存读取出选择域
		///*
		///*@param	buffer包含Meta元数据的内存
		///*@param	size元数据的内存大小
		///*@param	sizeInfo读取出的选择域
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdr_inbuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(tdr_inbuf, ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// *从读取缓冲区的描述的信息读取出选择域
		///*
		///*@param	srcBuf包含Meta元数据的读取缓冲区
		///*@param	sizeInfo读取出的选择域
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
			// Same as the entry type: fails every time without touching sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
