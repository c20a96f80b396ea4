/*
 * Serializes a request holding two ride ids plus a counted list of locked skill bytes, and renders
 * it as text. On the wire the fields run ullSrcRideGID, ullDstRideGID, the one-byte iLockSkillCnt,
 * then the list bytes. pack, unpack and visualize enforce a limit of 10 and use the count to
 * decide how many list entries to handle, while load always reads 10 list bytes whatever the count
 * says. iLockSkillList persists across calls: the constructor sizes it at 10, and unpack or load
 * replace it only when it is too short.
 */
namespace net
{
	public class CSReqSkillInherit : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSReqSkillInherit ()
		{
			// Ten slots match the limit of 10 that pack, unpack and visualize check iLockSkillCnt
			// against.
			iLockSkillList = new byte[10];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//设置成员变量值为初始值
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		//将结构体实例打包成网络数据流
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet= pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller sees the new buffer and usedSize only when packing succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
			
		//destBuf - 打包后的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号打包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or anything above CURRVERSION becomes CURRVERSION, for example 0 becomes 1
			// and 3 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt64(ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The count byte is written before it is checked, so with iLockSkillCnt 11 the count
			// is already in destBuf when TDR_ERR_REFER_SURPASS_COUNT comes back.
			iRet = destBuf.writeUInt8(iLockSkillCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (10 < iLockSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// A list array shorter than the count is refused rather than padded: count 5 with a
			// 3-byte array returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if (this.iLockSkillList.Length < iLockSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first iLockSkillCnt entries are written; with count 3, entries 0 to 2 go
			// out and the remaining slots are ignored.
			for (int i0 = 0; i0 < iLockSkillCnt; ++i0)
			{
				iRet = destBuf.writeUInt8(this.iLockSkillList[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		//将网络数据流解包成结构体实例
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported even on failure, showing how far the read got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.iLockSkillCnt) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A count above 10 read from the stream stops unpacking before any list byte is read.
			if (10 < iLockSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows the list to exactly the count when it is shorter; a longer array is kept, and
			// its slots past the count keep their old contents.
			if (this.iLockSkillList.Length < iLockSkillCnt)
			{
				this.iLockSkillList = new byte[iLockSkillCnt];
			}

			for (int i0 = 0; i0 < iLockSkillCnt; ++i0)
			{
				iRet = srcBuf.readUInt8(ref this.iLockSkillList[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			

			return iRet;
		}

		//从数据流中复制数据到结构体中
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet= load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the buffer before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.iLockSkillCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// load ignores iLockSkillCnt for the list: it makes sure there are 10 slots and reads
			// 10 bytes, so a count of 2 still consumes 10 list bytes from the stream.
			if (this.iLockSkillList.Length < 10)
			{
				this.iLockSkillList = new byte[10];
			}

			for (int i0 = 0; i0 < 10; ++i0)
			{
				iRet = srcBuf.readUInt8(ref this.iLockSkillList[i0]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}


		//打印结构体可视化字符流，转储结构体可视化数据
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf= new TdrVisualBuf();
			TdrError.ErrorType iRet= visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"ullSrcRideGID" + "]", "{0:d}", ullSrcRideGID );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"ullDstRideGID" + "]", "{0:d}", ullDstRideGID );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"iLockSkillCnt" + "]", "{0:d}", iLockSkillCnt );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// visualize repeats the limit check, so a count above 10 ends the dump right after the
			// count line.
			if (10 < iLockSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray writes the list header with the count; the loop then appends each entry
			// as a decimal followed by a space. For example, count 2 with entries 4 and 9 gives "4
			// 9 ", and the separator then ends the line.
			iRet = net.TdrBufUtil.printArray(ref destBuf, indent, separator, "[" + @"iLockSkillList" + "]", iLockSkillCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			for (int i0 = 0; i0 < iLockSkillCnt; ++i0)
			{
				iRet = destBuf.sprintf("{0:d} " , iLockSkillList[i0] );

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = destBuf.sprintf("{0}" , separator );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		//在data对应的二进制buf中第skip个字节开始的地方取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		//在srcBuf对应的二进制buf中当前位置处取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(net.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
			// passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public ulong ullSrcRideGID;  /*测试参数，表示源坐骑ID */
		public ulong ullDstRideGID;  /*测试参数，表示目的坐骑ID */
		public byte iLockSkillCnt;  /*测试参数，表示被锁住的技能列表总数 */
		public byte[] iLockSkillList;  /*测试参数，表示被锁住的技能列表 */
	};

}
