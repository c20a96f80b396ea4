/*
 * Decodes fixed-layout records from a byte buffer, one class per record, and each class has the
 * same shape: public fields, BASEVERSION and CURRVERSION, a construct method, and two load
 * overloads. The byte-array load checks its arguments, wraps the array in a TdrReadBuf, calls the
 * reader-based load, and then reports usedSize back to the caller. The reader-based load settles
 * the cut version, reads the fields in declaration order, and stops at the first non-zero error
 * code. ResSilverCarDepositInfo calls ResSilverCarReward's reader-based load twice on its own
 * reader, so those bytes follow its scalar fields. The only state shared between loads is the
 * reader passed by ref; arrays must already exist from the constructors before load runs.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	/// <summary>
	/// Holds five 32-bit signed integers, read in declaration order; if each readInt32 takes four
	/// bytes, one record spans 20 bytes.
	/// </summary>
	public class RestEventConf: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int EventID;
		public int EventName;
		public int EventResId;
		public int ShowLowLevel;
		public int ShowHighLevel;
		/// <summary>
		/// Sets nothing, so every field stays zero until load overwrites it.
		/// </summary>
		public RestEventConf ()
		{
			
		}
		/// <summary>
		/// These two constants bound the cut version that load accepts; with both at 1, version 1
		/// is the only layout this class knows.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        // Leaves every field untouched and returns TDR_NO_ERROR, so calling construct before
	        // load changes no values.
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // A null array, a zero-length array, or a size larger than the array returns
	        // TDR_ERR_INVALID_BUFFER_PARAMETER before any read, leaving the fields and usedSize as
	        // they were. A size smaller than the array passes this check.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        // A fresh TdrReadBuf is built from buffer and size on each call, so no reader state
	        // carries over from an earlier call.
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        // usedSize is assigned whether the inner load succeeded or not, so after a mid-record
	        // failure the caller still gets whatever getUsedSize reports; only the parameter check
	        // above skips this assignment.
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Called on the reader at the start of each reader-based load, nested ones included,
	        // before any field is read.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        // A cutVer of 0 is taken as the current version, and any value above CURRVERSION is
	        // lowered to it; with CURRVERSION at 1, inputs of 0, 1 and 7 all become 1.
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        // With both constants at 1, the clamp above turns every input into 1, so this error
	        // appears only if BASEVERSION is raised above the version a caller asks for (for
	        // example BASEVERSION 2 and CURRVERSION 2 with cutVer 1).
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // Reads follow the wire order, so reordering them shifts every later value. Each read
	        // returns 0 on success, and the first non-zero code is returned at once: earlier
	        // fields keep their new values and later fields keep their old ones.
	        iRet = srcBuf.readInt32(ref this.EventID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // EventName is read as a 32-bit integer, exactly like its neighbours.
	        iRet = srcBuf.readInt32(ref this.EventName);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.EventResId);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.ShowLowLevel);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.ShowHighLevel);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // Reaching this line means every read returned 0, so iRet is TDR_NO_ERROR.
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds two unsigned 32-bit values. It is also the element type of
	/// ResSilverCarDepositInfo.AttackStepInfo, whose load calls this class's reader-based load
	/// directly.
	/// </summary>
	public class ResSilverCarReward: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public uint ID;
		public uint Num;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public ResSilverCarReward ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // Same argument check as the other byte-array loads; it runs only when this record is
	        // decoded alone, never when it is nested.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        // usedSize is only meaningful here for a standalone decode; nested decodes use the
	        // parent's reader and skip this wrapper.
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // When nested, this runs on the parent's reader right after the parent's Deposit
	        // field, so ID and Num continue from that position.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        // A nested call receives a cutVer the parent has already clamped, so this clamp leaves
	        // it unchanged.
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // readUInt32 keeps values above int.MaxValue intact in the uint fields.
	        iRet = srcBuf.readUInt32(ref this.ID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.Num);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Six scalars followed by two nested ResSilverCarReward records: int16, int32, three uint32,
	/// int32, then four uint32. That makes 38 bytes if each read takes its type's width.
	/// </summary>
	public class ResSilverCarDepositInfo: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public short RoleLevel;
		public int Quality;
		public uint NpcNO_wc;
		public uint NpcNO_ypg;
		public uint NpcNO_ypg_hurt;
		public int Deposit;
		/// <summary>
		/// load indexes 0 and 1 without a length or null check, so this array must hold at least
		/// two non-null entries before load runs.
		/// </summary>
		public ResSilverCarReward[] AttackStepInfo;
		public ResSilverCarDepositInfo ()
		{
			// The array and its elements are created here so that load fills existing objects in
			// place. Assigning a shorter array or a null element later makes load throw instead of
			// returning an error code.
			this.AttackStepInfo = new ResSilverCarReward[2];
			for(int i = 0; i < 2; i++)
			{
				this.AttackStepInfo[i] = new ResSilverCarReward();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // RoleLevel is a 16-bit field; changing its read width would misalign every field
	        // after it, including both nested rewards.
	        iRet = srcBuf.readInt16(ref this.RoleLevel);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.Quality);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.NpcNO_wc);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.NpcNO_ypg);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.NpcNO_ypg_hurt);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.Deposit);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // The bound 2 must match the array size made in the constructor. Each pass hands the
	        // same reader by ref and the already-clamped cutVer to the element's load.
	        for ( int _indx=0; _indx < 2; ++_indx )
	        {
	            // A failure inside the second element returns after the first element has already
	            // been overwritten. The nested load calls disableEndian again on the shared
	            // reader.
	            iRet = this.AttackStepInfo[_indx].load(ref srcBuf,cutVer);
	            if (iRet != 0 )
	            {	            
	                return iRet;
	            }
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds a 16-bit RoleLevel followed by a 32-bit InsureSilver, about six bytes per record.
	/// </summary>
	public class ResSilverCarInsureInfo: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public short RoleLevel;
		public int InsureSilver;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public ResSilverCarInsureInfo ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // Rejects a null or empty array and a size beyond its length before creating a reader.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Starts the reader-based path; disableEndian runs before the version check and before
	        // RoleLevel is read.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // As in ResSilverCarDepositInfo and ResSilverCarExpInfo, RoleLevel comes first and is
	        // read with readInt16.
	        iRet = srcBuf.readInt16(ref this.RoleLevel);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // If this read fails, RoleLevel keeps the value just decoded while InsureSilver keeps
	        // its previous value.
	        iRet = srcBuf.readInt32(ref this.InsureSilver);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds one uint32 followed by a fixed run of 130 signed bytes.
	/// </summary>
	public class ResSilverCarQuilityPoolInfo: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public uint RandomRatioNO;
		public sbyte[] QuilityOfTimes;
		public ResSilverCarQuilityPoolInfo ()
		{
			// The 130-entry array is made up front. load writes into it by index and never resizes
			// it, so a shorter replacement array makes load throw at the first missing index.
			this.QuilityOfTimes = new sbyte[130];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // RandomRatioNO is read before the byte run, so a failure here leaves the whole array
	        // untouched.
	        iRet = srcBuf.readUInt32(ref this.RandomRatioNO);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // The bound 130 is repeated here and in the constructor, so the two must change
	        // together. A failure at entry k leaves entries 0 through k-1 updated and the rest
	        // unchanged.
	        for ( int _indx=0; _indx < 130; ++_indx )
	        {
	            // Each readInt8 fills one sbyte, so entries range from -128 to 127.
	            iRet = srcBuf.readInt8(ref this.QuilityOfTimes[_indx]);
	            if (iRet != 0 )
	            {	            
	                return iRet;
	            }
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds a 16-bit RoleLevel followed by five uint32 values read as ExpWhite, ExpBlue,
	/// ExpYellow, ExpGreen and ExpPurple; that is 22 bytes if the widths match.
	/// </summary>
	public class ResSilverCarExpInfo: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public short RoleLevel;
		public uint ExpWhite;
		public uint ExpBlue;
		public uint ExpYellow;
		public uint ExpGreen;
		public uint ExpPurple;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public ResSilverCarExpInfo ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // An invalid buffer or size returns before any field is touched.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // disableEndian runs first, then the version clamp, then the six reads.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // RoleLevel is the only 16-bit field in this record; every read after it is 32-bit.
	        iRet = srcBuf.readInt16(ref this.RoleLevel);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // The five Exp reads keep their declaration order. Swapping two of these lines would
	        // silently exchange the decoded values without any error code.
	        iRet = srcBuf.readUInt32(ref this.ExpWhite);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.ExpBlue);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.ExpYellow);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt32(ref this.ExpGreen);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // ExpPurple is read last; if its read fails, the four values before it are already
	        // updated.
	        iRet = srcBuf.readUInt32(ref this.ExpPurple);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds an int32 ID, a 30-byte StartTime read through readCString, then two int32 values.
	/// </summary>
	public class ResSilverCarBiaoJuTime: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int ID;
		public byte[] StartTime;
		public int BiaoJuOpenMoney;
		public int Discount;
		public ResSilverCarBiaoJuTime ()
		{
			// The 30-byte size matches LENGTH_StartTime and iStartTimeCount in load.
			this.StartTime = new byte[30];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// load uses this constant as the new array length when StartTime is too short.
		/// </summary>
		public static readonly uint LENGTH_StartTime = 30;

		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // ID comes before the string, so a failure here leaves StartTime unchanged.
	        iRet = srcBuf.readInt32(ref this.ID);
	        if (iRet != 0 )
	        {	
	            return iRet;
	        }
	        // The check below only ever grows the array. A 40-byte array is kept as it is, while a
	        // 10-byte array is replaced by a new 30-byte one before the read.
	        int iStartTimeCount = 30;
	        if(this.StartTime.GetLength(0) < iStartTimeCount) 
	        {
	            this.StartTime = new byte[LENGTH_StartTime];
	        }
	        // readCString receives the array and the count of 30. StartTime stays a byte array, so
	        // turning it into text is up to the code that reads the field.
	        iRet = srcBuf.readCString(ref this.StartTime, iStartTimeCount);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // Reading continues after the string with BiaoJuOpenMoney and then Discount, in that
	        // order.
	        iRet = srcBuf.readInt32(ref this.BiaoJuOpenMoney);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // Discount is the last field; on success iRet reaches the return as 0.
	        iRet = srcBuf.readInt32(ref this.Discount);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds two 32-bit signed integers, iSoundID and then szSoundEventName, both read with
	/// readInt32.
	/// </summary>
	public class SoundConfig: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int iSoundID;
		public int szSoundEventName;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public SoundConfig ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // Parameter check shared by every byte-array load in this namespace.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The reader-based load runs disableEndian, clamps the version, and then reads both
	        // fields.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        iRet = srcBuf.readInt32(ref this.iSoundID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // szSoundEventName is decoded as an integer, the same way iSoundID is.
	        iRet = srcBuf.readInt32(ref this.szSoundEventName);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds five int32 fields read as iMapID, iPosX, iPosZ, iR and szBGMusicEventName; that is 20
	/// bytes if each read takes four.
	/// </summary>
	public class SpeBGMusic: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int iMapID;
		public int iPosX;
		public int iPosZ;
		public int iR;
		public int szBGMusicEventName;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public SpeBGMusic ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // An invalid array or size returns the buffer-parameter error and leaves usedSize
	        // unchanged.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The reader-based load runs disableEndian and the version clamp before the five
	        // reads.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // iMapID, iPosX, iPosZ and iR are read back to back; their order on the wire must
	        // match these lines.
	        iRet = srcBuf.readInt32(ref this.iMapID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.iPosX);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.iPosZ);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.iR);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // szBGMusicEventName is read as an int32 like the four fields before it.
	        iRet = srcBuf.readInt32(ref this.szBGMusicEventName);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds an int32 StateID followed by 23 single-byte fields, read in declaration order; that is
	/// 27 bytes if the widths match.
	/// </summary>
	public class ActorStateInfo: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int StateID;
		public byte Unkonw;
		public byte Idle;
		public byte Move;
		public byte Death;
		public byte FixBody;
		public byte Vertigo;
		public byte Skill;
		public byte Gather;
		public byte ChangeBody;
		public byte StealPig;
		public byte Frozen;
		public byte Bleed;
		public byte Firing;
		public byte Poisoning;
		public byte Frostbite;
		public byte Spa;
		public byte Drink;
		public byte Invincible;
		public byte Fly;
		public byte PlayStory;
		public byte Invisible;
		public byte Dance;
		public byte XiyanDrink;
		/// <summary>
		/// Leaves StateID and all 23 byte fields at zero until load fills them.
		/// </summary>
		public ActorStateInfo ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // The argument check runs before any reader exists, so a rejected call touches none of
	        // the 24 fields.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The reader-based load runs disableEndian and the version clamp before StateID is
	        // read.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // StateID comes before the byte fields and is read with readInt32.
	        iRet = srcBuf.readInt32(ref this.StateID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // The byte fields are read one readUInt8 at a time. Adding a field means adding its
	        // read at the matching position in this sequence.
	        iRet = srcBuf.readUInt8(ref this.Unkonw);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Idle);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Move);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Death);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.FixBody);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Vertigo);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Skill);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Gather);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.ChangeBody);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.StealPig);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Frozen);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Bleed);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Firing);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Poisoning);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Frostbite);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Spa);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Drink);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Invincible);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Fly);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.PlayStory);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Invisible);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.Dance);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // XiyanDrink is read last, so if its read fails, StateID and the other 22 bytes are
	        // already updated.
	        iRet = srcBuf.readUInt8(ref this.XiyanDrink);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds an unsigned BuffNo followed by a signed StateID, eight bytes if each read takes four.
	/// </summary>
	public class BuffToState: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public uint BuffNo;
		public int StateID;
		/// <summary>
		/// The class has no array field, so the constructor has nothing to allocate.
		/// </summary>
		public BuffToState ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // An invalid array or size returns before a reader is created.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The reader-based load runs disableEndian and the version clamp before BuffNo is
	        // read.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        // BuffNo is read unsigned and StateID signed; swapping the read methods would change
	        // how values with the high bit set are decoded.
	        iRet = srcBuf.readUInt32(ref this.BuffNo);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readInt32(ref this.StateID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

	/// <summary>
	/// Holds an int32 StateID followed by seven single-byte event fields; that is 11 bytes if the
	/// widths match.
	/// </summary>
	public class ActorEventInfoInState: tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int StateID;
		public byte IdleEvent;
		public byte MoveEvent;
		public byte DamageEvent;
		public byte CastSkillEvent;
		public byte MountEvent;
		public byte SwitchGearEvent;
		public byte GatherEvent;
		/// <summary>
		/// Leaves StateID and the seven event bytes at zero until load fills them.
		/// </summary>
		public ActorEventInfoInState ()
		{
			
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/** 构造函数
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        return iRet;
	    }
	
	    /** 从I/O缓冲区解包到内存定义
	    * @param[out] buffer 内存的起始地址
	    * @param[in] size 内存的可用空间
	    * @param[out] usedSize 内存的有效数据空间长度
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：TDR_NO_ERROR/ 失败：其他错误码
	    */
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // An invalid array or size returns the buffer-parameter error before any read.
	        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        tsf4g_tdr_csharp.TdrReadBuf buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
	
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref buf,cutVer);
	        usedSize = buf.getUsedSize();
	        return iRet;
	    }
	
	
	    /** I/O读缓冲区->内存
	    * @param[out] srcBuf I/O读缓冲区
	    * @param[in] cutVer 裁剪版本号
	    * @return 成功：0/ 失败：非0
	    */
	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The reader-based load runs disableEndian and the version clamp before StateID is
	        // read.
	        srcBuf.disableEndian();
	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	        if (cutVer == 0 || CURRVERSION < cutVer) 
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer) 
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	        iRet = srcBuf.readInt32(ref this.StateID);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // The seven event bytes follow StateID in declaration order: Idle, Move, Damage,
	        // CastSkill, Mount, SwitchGear, Gather.
	        iRet = srcBuf.readUInt8(ref this.IdleEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.MoveEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.DamageEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.CastSkillEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.MountEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        iRet = srcBuf.readUInt8(ref this.SwitchGearEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        // GatherEvent is read last; if its read fails, StateID and the six bytes before it
	        // keep their new values.
	        iRet = srcBuf.readUInt8(ref this.GatherEvent);
	        if (iRet != 0 )
	        {	        
	            return iRet;
	        }
	        return iRet;
	    }
	

	}

}
