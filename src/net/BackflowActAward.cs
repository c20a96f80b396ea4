/*
 * Serializes an award record and a list of up to 10 such records through the Tdr read and write
 * buffer types. BackflowActiveAwardData handles its five fields in declaration order.
 * BackflowActiveAwardActData writes a one-byte count, then passes the same buffer and clamped
 * cutVer to each of the first count entries, so entries follow the count back to back. Each byte[]
 * overload only checks the array, wraps it in a TdrReadBuf or TdrWriteBuf and calls the buffer
 * overload. load differs from unpack by calling disableEndian first and, in the list class, by
 * reading all 10 entries; visualize renders the fields as text lines.
 */
namespace net {
	/// <summary>
	/// One award entry; pack, unpack and load all walk iSeq, iTaskID, bIsFinished, bIsAwarded,
	/// bCount in that order, so a field added or moved must change in all three and in visualize
	/// alike to keep the layouts matching.
	/// </summary>
	public class BackflowActiveAwardData : IPackable, IUnpackable, tsf4g_csharp_interface {
		public int iSeq;
		public int iTaskID;
		public byte bIsFinished;
		public byte bIsAwarded;
		public byte bCount;

		/// <summary>
		/// *构造函数
		///*
		///*@return 0成功，<0有错误发生
		///*
		/// </summary>
		public TdrError.ErrorType construct() {
			// Nothing to initialise: fields keep their C# defaults of zero, and the method always
			// reports success.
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
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer is built; for example a 16-byte array with size 20 returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER and leaves buffer and usedSize unchanged.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdr_outbuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref tdr_outbuf, cutVer);
			// buffer and usedSize are only written back on success, so after a failure usedSize
			// still holds whatever the caller passed in.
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
			// Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. With BASEVERSION
			// and CURRVERSION both 1, an input of 0, 1 or 7 ends as 1, so the too-small check
			// below only matters if BASEVERSION is raised above a caller's value.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each write ends the method on its first error, so fields before the failing one have
			// already been handed to destBuf when the error is returned.
			iRet = destBuf.writeInt32(iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iTaskID);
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

			iRet = destBuf.writeUInt8(bCount);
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
			// usedSize is assigned from tdr_inbuf even when ret is an error, unlike pack, which
			// leaves it untouched on failure.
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
			// Reads mirror the order pack writes; on a failed read the fields read earlier already
			// hold new values while the later ones are not touched.
			iRet = srcBuf.readInt32(ref iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iTaskID);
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

			iRet = srcBuf.readUInt8(ref bCount);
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
			// The only step that sets load apart from unpack. It runs before the version check, so
			// it affects srcBuf even when load then returns TDR_ERR_CUTVER_TOO_SMALL. Because
			// srcBuf is passed by ref, the change stays with the caller's buffer, and the list
			// class repeats it once per entry.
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

			iRet = srcBuf.readInt32(ref iTaskID);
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

			iRet = srcBuf.readUInt8(ref bCount);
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
			// buffer receives the text built so far even when the buffer overload returns an
			// error.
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

			// Integers print in decimal with {0:d} and the byte fields as 0x plus two hex digits,
			// so a bCount of 10 appears as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", new object[] { iSeq });
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", new object[] { iTaskID });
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", new object[] { bCount });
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
			// There is no null check here, so a null buffer throws from GetLength instead of
			// returning an error code; valid input still reaches the overload below, which reads
			// nothing.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so
			// neither getSizeInfo overload can succeed for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Lowest and highest accepted cutVer; with both equal, only version 1 exists for this
		/// layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}

	/// <summary>
	/// Holds bItemCnt followed by a fixed-capacity array of 10 entries; only the first bItemCnt
	/// entries are packed, unpacked and shown, while load always processes all 10.
	/// </summary>
	public class BackflowActiveAwardActData : IPackable, IUnpackable, tsf4g_csharp_interface {
		public byte bItemCnt;
		public BackflowActiveAwardData[] astActiveAwardItemList;

		public BackflowActiveAwardActData() {
			// Every slot is filled up front so pack and load can call straight into any of the
			// first 10 entries.
			astActiveAwardItemList = new BackflowActiveAwardData[10];
			for (int i = 0; i < 10; ++i) {
				astActiveAwardItemList[i] = new BackflowActiveAwardData();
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
			// The count byte is written before it is validated, so with bItemCnt 11 the byte has
			// already been handed to destBuf when TDR_ERR_REFER_SURPASS_COUNT comes back.
			iRet = destBuf.writeUInt8(bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array field is public and can be replaced: a 3-element array with bItemCnt 5
			// gives TDR_ERR_VAR_ARRAY_CONFLICT instead of an index error.
			if (this.astActiveAwardItemList.Length < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Entries go out back to back with no per-entry length, so bItemCnt 3 packs indices 0
			// to 2 and ignores 3 to 9.
			for (int i = 0; i < bItemCnt; i++) {
				iRet = this.astActiveAwardItemList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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

			// Counts above 10 are refused only after being read into bItemCnt, so the object keeps
			// that out-of-range count on return.
			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only grows the array, and then to exactly bItemCnt; a longer existing array is
			// reused, so after unpacking count 2 into the default 10 slots, indices 2 to 9 still
			// hold earlier data.
			if (this.astActiveAwardItemList.Length < bItemCnt) {
				astActiveAwardItemList = new BackflowActiveAwardData[bItemCnt];
				for (int i = 0; i < bItemCnt; i++) {astActiveAwardItemList[i] = new BackflowActiveAwardData();}
			}
			for (int i = 0; i < bItemCnt; i++) {
				iRet = this.astActiveAwardItemList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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

			// load ignores bItemCnt for both the array size and the loop: it ensures 10 slots and
			// reads all 10 entries, so the source must carry 10 entries even when bItemCnt is 3,
			// and bItemCnt is never range-checked here.
			if (this.astActiveAwardItemList.Length < 10) {
				astActiveAwardItemList = new BackflowActiveAwardData[10];
				for (int i = 0; i < 10; i++) {astActiveAwardItemList[i] = new BackflowActiveAwardData();}
			}
			for (int i = 0; i < 10; i++) {
				iRet = this.astActiveAwardItemList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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

			// The count is printed before this check, so an out-of-range count still shows up in
			// the output ahead of the error.
			if (10 < this.bItemCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < bItemCnt; i++) {
				// Null slots are skipped and get no index header.
				if (this.astActiveAwardItemList[i] == null) { continue; }
				// Prints the list name with index i as a header line; the entry's own fields
				// follow one tab deeper.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActiveAwardItemList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				// A negative indent is passed through unchanged rather than incremented, so nested
				// entries keep the caller's negative indent.
				if (0 > indent) {
					iRet = this.astActiveAwardItemList[i].visualize(ref destBuf, indent, separator);
				} else {
					iRet = this.astActiveAwardItemList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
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
			// Like the entry class, always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO with sizeInfo
			// untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
