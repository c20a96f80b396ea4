/*
 * Each class here is a message record that turns its public fields into a byte stream and back
 * through the Tdr buffer types, and can also dump its fields as text. A caller fills the fields
 * and calls pack, or calls unpack or load to fill them from received bytes. The byte[] overloads
 * wrap the array in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads, which write
 * or read the fields in declaration order. Failures come back as a TdrError.ErrorType value rather
 * than as exceptions, and each sequence of field steps stops at the first code that is not
 * success. The constants class only holds named numeric values.
 */
namespace net{
		/// <summary>
		/// Three 32-bit integers in fixed order, iType, iAwardIndex then iResult, for 12 bytes on
		/// the wire.
		/// </summary>
		public class CSResGetFightPowerUpgradeAward:IPackable,IUnpackable,tsf4g_csharp_interface{
			public CSResGetFightPowerUpgradeAward()
			{
			}
			/// <summary>
			/// Both versions are 1, so the cutVer clamping in pack, unpack and load always settles
			/// on version 1, and no field depends on the version.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public int iType;
			public int iAwardIndex;
			public int iResult;
			/// <summary>
			/// Returns success without touching any field; the record holds only value types, so
			/// there is nothing to allocate.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			/// <summary>
			/// A null or empty array, or a size larger than the array, is rejected before anything
			/// is written. On success the caller's buffer reference is replaced by the write
			/// buffer's start array and usedSize gets the byte count. On failure both are left as
			/// they were, so usedSize is meaningful only after TDR_NO_ERROR.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// A cutVer of 0 means the current version, and a cutVer above CURRVERSION is also
				// lowered to it. With CURRVERSION at 1, a cutVer of 0 or 5 both become 1.
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				// The field order here must match unpack and load exactly, because the reader has
				// no tags and relies on position alone.
				iRet = destBuf.writeInt32(this.iType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = destBuf.writeInt32(this.iAwardIndex);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = destBuf.writeInt32(this.iResult);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			/// <summary>
			/// Unlike pack, this sets usedSize even when unpacking fails, so it then shows how far
			/// reading got before the error.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Clamped the same way as in pack, so data packed with any cutVer is read back as
				// version 1.
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readInt32(ref this.iType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readInt32(ref this.iAwardIndex);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readInt32(ref this.iResult);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			/// <summary>
			/// Calls disableEndian on the read buffer before the version check. That call is its
			/// only difference from unpack for this record; the same three int32 reads follow in
			/// the same order.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readInt32(ref this.iType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readInt32(ref this.iAwardIndex);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readInt32(ref this.iResult);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}

			/// <summary>
			/// Builds the text in a fresh TdrVisualBuf and hands it back even when a print step
			/// fails, so the string may hold a partial dump.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Each field is formatted with {0:d}, so an iType of 3 is rendered as 3 after its
				// bracketed label.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}",this.iType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardIndex]", "{0:d}",this.iAwardIndex);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",this.iResult);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				return iRet;
			}
			/// <summary>
			/// Checks the size against the array but examines no bytes, then hands the work to the
			/// overload below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
				return iRet;
			}
			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so callers cannot
			/// learn a message length from this record, and sizeInfo is left unchanged.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}

		 /// <summary>
		 /// Named integer constants grouped by prefix: two item-count limits, the mixed pay type
		 /// codes 1 and 2, and money type codes 0 to 7 followed by 101 and 102.
		 /// </summary>
		 public class MACROS_PAY_CS_PROTO
		 {
		 	public const int MAX_FIRST_SAVE_GIFT_ITEM_CNT = 10;
		 	public const int MAX_TPAY_GOODS_NUM = 10;
		 	public const int ENM_MIXED_PAY_TYPE_GOLD = 1;
		 	public const int ENM_MIXED_PAY_TYPE_SILVER = 2;
		 	public const int ENM_NOTIFY_MONEY_TYPE_INVALID = 0;
		 	public const int ENM_NOTIFY_MONEY_TYPE_GOLD = 1;
		 	public const int ENM_NOTIFY_MONEY_TYPE_BIND_GOLD = 2;
		 	public const int ENM_NOTIFY_MONEY_TYPE_SILVER = 3;
		 	public const int ENM_NOTIFY_MONEY_TYPE_BIND_SILVER = 4;
		 	public const int ENM_NOTIFY_MONEY_TYPE_ARM_MERIT = 5;
		 	public const int ENM_NOTIFY_MONEY_TYPE_FAMILY_SALARY = 6;
		 	public const int ENM_NOTIFY_MONEY_TYPE_QB_TICKET = 7;
		 	/// <summary>
		 	/// The money type numbering jumps from 7 to 101, so code that tests these values should
		 	/// compare against the constants rather than assume one contiguous range.
		 	/// </summary>
		 	public const int ENM_NOTIFY_MONEY_TYPE_FAMILY_FUND = 101;
		 	public const int ENM_NOTIFY_MONEY_TYPE_COUNTRY_SILVER = 102;
		 }
		/// <summary>
		/// A single unsigned byte, bOperType, makes up the whole message, so a packed instance
		/// takes one byte.
		/// </summary>
		public class CSNotifyMidasOperation:IPackable,IUnpackable,tsf4g_csharp_interface{
			public CSNotifyMidasOperation()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public byte bOperType;
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			/// <summary>
			/// Same contract as the other pack wrappers: the buffer and usedSize are updated only
			/// when packing succeeds.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				// Written as one unsigned byte, which covers the full 0 to 255 range of the field.
				iRet = destBuf.writeUInt8(this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			/// <summary>
			/// As in the other records, load differs from unpack only by the disableEndian call. A
			/// single byte has no byte order, so both paths yield the same value here.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}

			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// {0:d} prints the byte as a decimal number, so 7 appears as 7.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOperType]", "{0:d}",this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
				return iRet;
			}
			/// <summary>
			/// Always reports that no size information is defined and leaves sizeInfo untouched.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
		/// <summary>
		/// Holds a count, iTssInfoCnt, and an array of MidasTssInfo entries. pack and unpack treat
		/// the count as the number of entries present, while load reads the count and then all 128
		/// entry slots.
		/// </summary>
		public class CSNotifyMidasTssInfo:IPackable,IUnpackable,tsf4g_csharp_interface{
			/// <summary>
			/// Fills all 128 slots, so every index from 0 to 127 holds an object before any pack,
			/// unpack or load call.
			/// </summary>
			public CSNotifyMidasTssInfo()
			{
				astTssInfo = new MidasTssInfo[128];
				for (int i = 0; i < 128; i++)
				{
					astTssInfo[i] = new MidasTssInfo();
				}
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public int iTssInfoCnt;
			/// <summary>
			/// The array's length can change. unpack replaces it, only when it is too short, with
			/// an array exactly iTssInfoCnt long, and load replaces a short array with one of 128
			/// entries.
			/// </summary>
			public MidasTssInfo[] astTssInfo;
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				// The count goes out first, as an int32, ahead of the entries it describes, so a
				// reader knows how many entries follow.
				iRet = destBuf.writeInt32(this.iTssInfoCnt);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				// Allowed counts are 0 to 128, and the array must hold at least that many entries.
				// With a count of 0, only the 4-byte count is written.
				if (0 > this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (128 < this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				if(this.astTssInfo.Length < this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}
				// Only the first iTssInfoCnt entries are packed, so data in later slots never
				// reaches the stream. For example, a count of 3 writes the count and then entries
				// 0, 1 and 2, each through its own pack with the same cutVer.
				for (int i = 0; i < this.iTssInfoCnt; i++)
				{
					iRet = this.astTssInfo[i].pack(ref destBuf, cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
					{
						return iRet;
					}
				}
				return iRet;
			}
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readInt32(ref this.iTssInfoCnt);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				// The count read from the stream is checked against the same 0 to 128 bounds as in
				// pack before it is used to size or index anything.
				if (0 > this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (128 < this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				// When the current array is too short, it is replaced by a fresh one of exactly
				// iTssInfoCnt entries; a 10-slot array and a count of 20 give a new 20-slot array.
				// An array that is already long enough is reused, and slots past the count keep
				// whatever they held.
				if(this.astTssInfo.Length < this.iTssInfoCnt)
				{
					this.astTssInfo = new MidasTssInfo[this.iTssInfoCnt];
					for (int i = 0; i < this.iTssInfoCnt; i++)
					{
						this.astTssInfo[i] = new MidasTssInfo();
					}
				}
				// Each entry unpacks itself from the same read buffer, starting where the previous
				// one stopped, so the entry order on the wire is the slot order.
				for (int i = 0; i < this.iTssInfoCnt; i++)
				{
					iRet = this.astTssInfo[i].unpack(ref srcBuf, cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
					{
						return iRet;
					}
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			/// <summary>
			/// Uses a fixed layout instead of the count-driven one in unpack: after the int32
			/// count, it reads all 128 entry slots, whatever the count says.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readInt32(ref this.iTssInfoCnt);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				// Makes sure 128 slots exist before the fixed-length loop; an array of 128 or more
				// is kept as it is.
				if(this.astTssInfo.Length < 128)
				{
					this.astTssInfo = new MidasTssInfo[128];
					for (int i = 0; i < 128; i++)
					{
						this.astTssInfo[i] = new MidasTssInfo();
					}
				}
				for (int i = 0; i < 128; i++)
				{
					// Each entry's own load is used, so the nested reads follow the load path
					// rather than unpack.
					iRet = this.astTssInfo[i].load(ref srcBuf, cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
					{
						return iRet;
					}
				}
				return iRet;
			}

			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			/// <summary>
			/// Prints the count, then for each entry up to the count a labeled header with its
			/// index, followed by that entry's own fields.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTssInfoCnt]", "{0:d}",this.iTssInfoCnt);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// The same 0 to 128 bounds as in pack guard the loop below; a count outside them
				// ends the dump after the count line.
				if (0 > this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if (128 < this.iTssInfoCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				for (int i = 0; i < this.iTssInfoCnt; i++)
				{
					// Null slots are skipped without output, so the dump can show fewer entries
					// than iTssInfoCnt.
					if ( null == this.astTssInfo[i])
					{
						continue;
					}
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTssInfo]", i, true);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
					// Nested entries are indented one level deeper, except when indent is
					// negative; then the value is passed through unchanged, so a negative indent
					// stays as given for nested entries.
					if (0 > indent)
					{
						iRet = this.astTssInfo[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						iRet = this.astTssInfo[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					}
				}
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
				return iRet;
			}
			/// <summary>
			/// As in the other records, returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
			/// unchanged.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
		/// <summary>
		/// Carries one byte, bMixedPayType, and follows the same pack, unpack and load pattern as
		/// the other one-field records.
		/// </summary>
		public class CSReqSetMixedPay:IPackable,IUnpackable,tsf4g_csharp_interface{
			public CSReqSetMixedPay()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public byte bMixedPayType;
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = destBuf.writeUInt8(this.bMixedPayType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bMixedPayType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			/// <summary>
			/// A single byte has no byte order, so load and unpack read the same value for
			/// bMixedPayType.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bMixedPayType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}

			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Unlike the other records, this field is shown in hexadecimal with two digits, so
				// a value of 2 appears as 0x02.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMixedPayType]", "0x{0:x2}",this.bMixedPayType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
		/// <summary>
		/// A 10-byte message: bOperType and bIsSub as one byte each, then llMoney as a signed
		/// 64-bit value.
		/// </summary>
		public class CSNotifyMoneyChanged:IPackable,IUnpackable,tsf4g_csharp_interface{
			public CSNotifyMoneyChanged()
			{
			}
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			public byte bOperType;
			public byte bIsSub;
			public long llMoney;
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.pack(ref destBuf, cutVer);
				if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				// The wire order is bOperType, bIsSub, then llMoney; the two single bytes come
				// first, so llMoney starts at byte offset 2 of this record.
				iRet = destBuf.writeUInt8(this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8(this.bIsSub);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				// llMoney is signed, so negative amounts are packed as they are, with no range
				// check.
				iRet = destBuf.writeInt64(this.llMoney);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8(ref this.bIsSub);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				// Reads the 8-byte llMoney last, after the two single bytes, matching the order
				// pack wrote them in.
				iRet = srcBuf.readInt64(ref this.llMoney);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet=this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return iRet;
			}
			/// <summary>
			/// llMoney is the only field wider than a byte, so it is the only field whose reading
			/// the disableEndian call can affect.
			/// </summary>
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (0 == cutVer || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				iRet = srcBuf.readUInt8(ref this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readUInt8(ref this.bIsSub);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				iRet = srcBuf.readInt64(ref this.llMoney);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)	
				{
					return iRet;
				}
				return iRet;
			}

			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf visualBuf = new TdrVisualBuf();
				TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
				buffer = visualBuf.getVisualBuf();
				return iRet;
			}

			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOperType]", "{0:d}",this.bOperType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSub]", "{0:d}",this.bIsSub);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// llMoney is formatted with {0:d} as a decimal long, so a value of -500 prints as
				// -500.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMoney]", "{0:d}",this.llMoney);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
				return iRet;
			}
			/// <summary>
			/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no length prefix is read from srcBuf.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}

}
