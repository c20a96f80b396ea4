using System.Xml.Serialization;

namespace net
{
	/// <summary>
	/// A star-upgrade record: current star, up to 2 attribute pairs and the star value before a
	/// move. Fixed capacity 2 is set by the constructor; the wire form holds only bAttrNum pairs,
	/// the loaded form always 2.
	/// </summary>
	public class EquipAddStarAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bCurrStar;

		public byte bAttrNum;

		public AttrPairInfo[] astAttr;

		public byte bStarBeforeMove;

		///<summary>
		///<para>构造函数，将成员变量置为初始值 </para>
		///</summary>
		public EquipAddStarAttr()
		{

			// Filled with non-null entries so pack and load can call methods on every slot without
			// null checks.
			this.astAttr = new AttrPairInfo[2];
			for (int i = 0;i < 2 ; i++) { 
				this.astAttr[i] = new AttrPairInfo(); 
			}

		}



		///<summary>
		///<para>子结构或成员变量初始化 </para>
		///<para>建议要初始化的对象: 指针，结构体，有数组成员或BINARY成员的union</para>
		///<para></para>
		///<para>不建议初始化的对象: 栈上的结构体成员，复合类型数组或BINARY成员 </para>
		///<para>在客户程序中，由new生成的对象，构造函数会被自动调用，不需用户显式调用; </para>
		///<para>在TDR库内部，只会调用pack/unpack/load等方法，不会自动调用construct方法; </para>
		///</summary>
		public TdrError.ErrorType construct()
		{
			// Nothing to initialise beyond the constructor; always succeeds.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array or a size larger than the array is rejected before any buffer
			// object is made; size smaller than the array limits how much may be written.
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR ) {
				// The buffer and used size are handed back only on success; on any error usedSize
				// is left as the caller passed it, though bytes may already have been written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="destBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or one newer than this type knows both mean "use the newest layout";
			// this happens before the base check so that 0 is never rejected as too small.
			if (0 == cutVer    ||  cutVer > EquipAddStarAttr.CURRVERSION  )
			{
				cutVer = EquipAddStarAttr.CURRVERSION;
			}

			// With BASEVERSION and CURRVERSION both 1 this branch cannot be taken after the clamp
			// above; it guards against a future BASEVERSION above 1.
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = destBuf.writeUInt8(this.bCurrStar);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = destBuf.writeUInt8(this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The count byte is already written to the buffer when this check runs, so on this
			// error the buffer holds a partial record; callers must treat the whole buffer as
			// unusable.
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The count may not exceed the array actually held, since the loop below indexes
			// astAttr directly; a caller who replaces astAttr with a shorter array gets this error
			// instead of an index exception.
			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}

			// Only the first bAttrNum entries go on the wire; with bAttrNum 1 the record is 1 star
			// byte, 1 count byte, one AttrPairInfo, then 1 byte for bStarBeforeMove.
			for (int i = 0; i < this.bAttrNum; i++) {
				// The clamped cutVer is passed on so nested records use the same version limit as
				// their parent.
				iRet = this.astAttr[i].pack(ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = destBuf.writeUInt8(this.bStarBeforeMove);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same argument rules as pack; a size smaller than the array limits how far reading
			// may go.
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpacking fails, so it then reports how far
			// reading got before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipAddStarAttr.CURRVERSION  )
			{
				cutVer = EquipAddStarAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bCurrStar);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The count comes from the buffer, so it is bounded to the type's capacity of 2 before
			// it is used to size or index the array.
			if ( bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is only replaced when it is shorter than the count; a longer existing
			// array is kept, so entries past bAttrNum keep whatever values they held before this
			// call.
			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				// The new array is sized to exactly bAttrNum, which after the check above is at
				// most 2; a count of 0 gives an empty array and no entries are read.
				this.astAttr = new AttrPairInfo[this.bAttrNum];
				for (int i = 0;i < this.bAttrNum ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				iRet = this.astAttr[i].unpack(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = srcBuf.readUInt8(ref this.bStarBeforeMove);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			// usedSize is reported on failure too, showing where loading stopped.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Load reads in host byte order, unlike unpack, so data written by pack is not in
			// general valid input for load.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipAddStarAttr.CURRVERSION  )
			{
				cutVer = EquipAddStarAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bCurrStar);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Unlike unpack, load reads a fixed layout: both attribute slots are always read
			// whatever bAttrNum says, so the array is grown to the full capacity of 2 rather than
			// to the count.
			if ( this.astAttr.GetLength(0) < 2 ) {
				this.astAttr = new AttrPairInfo[2];
				for (int i = 0;i < 2 ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			// All 2 slots are loaded, including ones past bAttrNum, so a loaded record always
			// consumes the full fixed-size space for the attribute array.
			for (int i = 0; i < 2; i++) {
				iRet = this.astAttr[i].load(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = srcBuf.readUInt8(ref this.bStarBeforeMove);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="indent"> 每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A fresh text buffer per call, so the returned string holds only this record, even
			// when printing stops early on error.
			TdrVisualBuf destbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destbuf, indent, separator) ;
			buffer = destbuf.getVisualBuf() ;
			return iRet;
		}
		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="destBuf"> destbuf缓冲区对象</param>
		///<param name="indent"> destbuf每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bCurrStar]", "{0:d}", this.bCurrStar) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bAttrNum]", "{0:d}", this.bAttrNum) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The count is printed before it is checked, so an out-of-range count still appears in
			// the output ahead of the error.
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				// Null entries are skipped silently, so the printed list can be shorter than
				// bAttrNum.
				if (this.astAttr[i] != null) {
					iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astAttr]", i ,true) ;
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
					// A negative indent selects the flat single-line style and is passed through
					// unchanged; otherwise nested entries are indented one level deeper.
					if (0 > indent) {
						iRet = this.astAttr[i].visualize(ref destBuf, indent, separator) ;
					} else {
						iRet = this.astAttr[i].visualize(ref destBuf, indent + 1, separator) ;
					}
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bStarBeforeMove]", "{0:d}", this.bStarBeforeMove) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}


		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="size"> 缓冲区大小</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Unlike pack and unpack, this overload does not test buffer for null before reading
			// its length.
			if ( ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size field, so size information is never available and this
			// always returns an error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

	/// <summary>
	/// One gem stone in a socket: up to 2 attribute pairs, an item number and a hole number.
	/// </summary>
	public class EquipStoneDetail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bAttrNum;

		public AttrPairInfo[] astAttr;

		public uint dwItemNo;

		public byte bHoleNo;

		///<summary>
		///<para>构造函数，将成员变量置为初始值 </para>
		///</summary>
		public EquipStoneDetail()
		{

			// Two non-null slots are created so any count from 0 to 2 can be packed without
			// further allocation.
			this.astAttr = new AttrPairInfo[2];
			for (int i = 0;i < 2 ; i++) { 
				this.astAttr[i] = new AttrPairInfo(); 
			}

		}



		///<summary>
		///<para>子结构或成员变量初始化 </para>
		///<para>建议要初始化的对象: 指针，结构体，有数组成员或BINARY成员的union</para>
		///<para></para>
		///<para>不建议初始化的对象: 栈上的结构体成员，复合类型数组或BINARY成员 </para>
		///<para>在客户程序中，由new生成的对象，构造函数会被自动调用，不需用户显式调用; </para>
		///<para>在TDR库内部，只会调用pack/unpack/load等方法，不会自动调用construct方法; </para>
		///</summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR ) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="destBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneDetail.CURRVERSION  )
			{
				cutVer = EquipStoneDetail.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = destBuf.writeUInt8(this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Checked after the count byte is written, so a failed pack leaves a partly filled
			// buffer.
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}

			// Only bAttrNum entries are written; with bAttrNum 2 the layout is 1 count byte, two
			// AttrPairInfo records, 4 bytes of dwItemNo, then 1 byte of bHoleNo.
			for (int i = 0; i < this.bAttrNum; i++) {
				iRet = this.astAttr[i].pack(ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = destBuf.writeUInt32(this.dwItemNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = destBuf.writeUInt8(this.bHoleNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneDetail.CURRVERSION  )
			{
				cutVer = EquipStoneDetail.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Bounds the count read from the buffer to 2 before it drives allocation or indexing.
			if ( bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only grows the array; an existing longer array is reused and slots past bAttrNum are
			// left untouched from earlier use.
			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				this.astAttr = new AttrPairInfo[this.bAttrNum];
				for (int i = 0;i < this.bAttrNum ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				iRet = this.astAttr[i].unpack(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = srcBuf.readUInt32(ref this.dwItemNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bHoleNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Host byte order applies to the 4-byte dwItemNo read below; single bytes are
			// unaffected.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneDetail.CURRVERSION  )
			{
				cutVer = EquipStoneDetail.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Load uses the fixed layout of 2 attribute slots regardless of bAttrNum, so the array
			// is made at least 2 long before reading.
			if ( this.astAttr.GetLength(0) < 2 ) {
				this.astAttr = new AttrPairInfo[2];
				for (int i = 0;i < 2 ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			// Every slot is read, not just the first bAttrNum, so the byte count consumed does not
			// depend on the stored count.
			for (int i = 0; i < 2; i++) {
				iRet = this.astAttr[i].load(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			iRet = srcBuf.readUInt32(ref this.dwItemNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bHoleNo);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="indent"> 每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destbuf, indent, separator) ;
			buffer = destbuf.getVisualBuf() ;
			return iRet;
		}
		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="destBuf"> destbuf缓冲区对象</param>
		///<param name="indent"> destbuf每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bAttrNum]", "{0:d}", this.bAttrNum) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Count is printed before the range check, so a bad count is visible in the output
			// that accompanies the error.
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				if (this.astAttr[i] != null) {
					iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astAttr]", i ,true) ;
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
					if (0 > indent) {
						iRet = this.astAttr[i].visualize(ref destBuf, indent, separator) ;
					} else {
						iRet = this.astAttr[i].visualize(ref destBuf, indent + 1, separator) ;
					}
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
			}
			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bHoleNo]", "{0:d}", this.bHoleNo) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}


		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="size"> 缓冲区大小</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so this always reports that size
			// information is not set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

	/// <summary>
	/// Socket state of an item: a hole count, a stone count, and up to 4 stones. bHoleNum is
	/// written and read but never checked against bStoneNum.
	/// </summary>
	public class EquipStoneAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bHoleNum;

		public byte bStoneNum;

		public EquipStoneDetail[] astStone;

		///<summary>
		///<para>构造函数，将成员变量置为初始值 </para>
		///</summary>
		public EquipStoneAttr()
		{

			// Four non-null stones, each bringing its own pair of attribute slots, so the object
			// always starts fully populated.
			this.astStone = new EquipStoneDetail[4];
			for (int i = 0;i < 4 ; i++) { 
				this.astStone[i] = new EquipStoneDetail(); 
			}

		}



		///<summary>
		///<para>子结构或成员变量初始化 </para>
		///<para>建议要初始化的对象: 指针，结构体，有数组成员或BINARY成员的union</para>
		///<para></para>
		///<para>不建议初始化的对象: 栈上的结构体成员，复合类型数组或BINARY成员 </para>
		///<para>在客户程序中，由new生成的对象，构造函数会被自动调用，不需用户显式调用; </para>
		///<para>在TDR库内部，只会调用pack/unpack/load等方法，不会自动调用construct方法; </para>
		///</summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR ) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="destBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneAttr.CURRVERSION  )
			{
				cutVer = EquipStoneAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = destBuf.writeUInt8(this.bHoleNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = destBuf.writeUInt8(this.bStoneNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The stone count is limited to the 4 slots the array holds; the check follows the
			// write of the count byte, so on failure the buffer already contains two bytes of this
			// record.
			if (this.bStoneNum > 4) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if ( this.astStone.GetLength(0) < this.bStoneNum ) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}

			// Only bStoneNum stones are written, each as a full variable-length EquipStoneDetail,
			// so the record size depends on every stone's own attribute count.
			for (int i = 0; i < this.bStoneNum; i++) {
				iRet = this.astStone[i].pack(ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneAttr.CURRVERSION  )
			{
				cutVer = EquipStoneAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bHoleNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bStoneNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Bounds the stone count read from the buffer to 4 before allocating or indexing.
			if ( bStoneNum > 4) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only grows the array; slots past bStoneNum in a reused array keep their earlier
			// contents, so readers must stop at bStoneNum.
			if ( this.astStone.GetLength(0) < this.bStoneNum ) {
				// Sized to exactly bStoneNum, at most 4 after the check above; each new stone
				// starts with its own two empty attribute slots from its constructor.
				this.astStone = new EquipStoneDetail[this.bStoneNum];
				for (int i = 0;i < this.bStoneNum ; i++) { 
					this.astStone[i] = new EquipStoneDetail(); 
				}
			}

			for (int i = 0; i < this.bStoneNum; i++) {
				iRet = this.astStone[i].unpack(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Host byte order for the whole load, including nested stone records.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipStoneAttr.CURRVERSION  )
			{
				cutVer = EquipStoneAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bHoleNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = srcBuf.readUInt8(ref this.bStoneNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Load reads all 4 stone slots regardless of bStoneNum, so the array is made at least
			// 4 long first; each slot is itself a full fixed-size EquipStoneDetail.
			if ( this.astStone.GetLength(0) < 4 ) {
				this.astStone = new EquipStoneDetail[4];
				for (int i = 0;i < 4 ; i++) { 
					this.astStone[i] = new EquipStoneDetail(); 
				}
			}

			// Loading all 4 stones means a loaded EquipStoneAttr always spans two count bytes plus
			// four complete stone records.
			for (int i = 0; i < 4; i++) {
				iRet = this.astStone[i].load(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}

		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="indent"> 每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destbuf, indent, separator) ;
			buffer = destbuf.getVisualBuf() ;
			return iRet;
		}
		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="destBuf"> destbuf缓冲区对象</param>
		///<param name="indent"> destbuf每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bHoleNum]", "{0:d}", this.bHoleNum) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bStoneNum]", "{0:d}", this.bStoneNum) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// An out-of-range count is printed first, then reported as an error with no stones
			// shown.
			if (this.bStoneNum > 4) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Prints only the first bStoneNum stones; null stones are skipped, and each stone
			// prints its own attributes one level deeper when indent is 0 or more.
			for (int i = 0; i < this.bStoneNum; i++) {
				if (this.astStone[i] != null) {
					iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astStone]", i ,true) ;
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
					if (0 > indent) {
						iRet = this.astStone[i].visualize(ref destBuf, indent, separator) ;
					} else {
						iRet = this.astStone[i].visualize(ref destBuf, indent + 1, separator) ;
					}
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
			}
			

			return iRet;
		}


		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="size"> 缓冲区大小</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns the not-set error; callers cannot learn the record size from the
			// buffer this way.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

	/// <summary>
	/// Refinement bonus record: up to 2 attribute pairs and nothing else.
	/// </summary>
	public class EquipRefineAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bAttrNum;

		public AttrPairInfo[] astAttr;

		///<summary>
		///<para>构造函数，将成员变量置为初始值 </para>
		///</summary>
		public EquipRefineAttr()
		{

			// Two non-null slots so pack can use any count up to 2 directly.
			this.astAttr = new AttrPairInfo[2];
			for (int i = 0;i < 2 ; i++) { 
				this.astAttr[i] = new AttrPairInfo(); 
			}

		}



		///<summary>
		///<para>子结构或成员变量初始化 </para>
		///<para>建议要初始化的对象: 指针，结构体，有数组成员或BINARY成员的union</para>
		///<para></para>
		///<para>不建议初始化的对象: 栈上的结构体成员，复合类型数组或BINARY成员 </para>
		///<para>在客户程序中，由new生成的对象，构造函数会被自动调用，不需用户显式调用; </para>
		///<para>在TDR库内部，只会调用pack/unpack/load等方法，不会自动调用construct方法; </para>
		///</summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR ) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的序列化方法，用来将结构体内存对象序列化为缓冲区对象 </para>
		///</summary>
		///<param name="destBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本序列化，否则只序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipRefineAttr.CURRVERSION  )
			{
				cutVer = EquipRefineAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = destBuf.writeUInt8(this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Written count byte precedes this limit check, so a failure leaves one byte of this
			// record in the buffer.
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				iRet = this.astAttr[i].pack(ref destBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的反序列化方法，用来将缓冲区对象反序列化为结构体内存对象 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipRefineAttr.CURRVERSION  )
			{
				cutVer = EquipRefineAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Bounds the count read from the buffer to 2 before it is used.
			if ( bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only grows the array; slots past bAttrNum in a reused array are not cleared.
			if ( this.astAttr.GetLength(0) < this.bAttrNum ) {
				this.astAttr = new AttrPairInfo[this.bAttrNum];
				for (int i = 0;i < this.bAttrNum ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				iRet = this.astAttr[i].unpack(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}

		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口Bytes[]</param>
		///<param name="size"> 缓冲区大小，一般为数组长度 </param>
		///<param name="usedSize"> 返回反序列化消耗的缓冲区大小</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		///<summary>
		///<para>缓冲区对象的载入方法，按本机字节序将缓冲区内容载入到内存结构体中 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="cutVer"> 版本裁剪信息，==0和大于CURRVERSION: 最大版本反序列化，否则只反序列化版本号<=cutVer的成员</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Host byte order for the whole load, including the nested attribute records.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer    ||  cutVer > EquipRefineAttr.CURRVERSION  )
			{
				cutVer = EquipRefineAttr.CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			

			iRet = srcBuf.readUInt8(ref this.bAttrNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Load reads both attribute slots whatever bAttrNum holds, so capacity 2 is ensured
			// here, not capacity bAttrNum.
			if ( this.astAttr.GetLength(0) < 2 ) {
				this.astAttr = new AttrPairInfo[2];
				for (int i = 0;i < 2 ; i++) { 
					this.astAttr[i] = new AttrPairInfo(); 
				}
			}

			// Both slots are read, so the consumed size is fixed and independent of bAttrNum.
			for (int i = 0; i < 2; i++) {
				iRet = this.astAttr[i].load(ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			

			return iRet;
		}

		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="indent"> 每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destbuf, indent, separator) ;
			buffer = destbuf.getVisualBuf() ;
			return iRet;
		}
		///<summary>
		///<para>将对象按字段转换成human-readable的字符串 </para>
		///<para></para>
		///<para>主要用于调试和结论显示，为了简便，只使用空格或换行进行分割，且数组元素至于{}内</para>
		///</summary>
		///<param name="destBuf"> destbuf缓冲区对象</param>
		///<param name="indent"> destbuf每行的缩进量，<0时采用style 0; >=0时才采用indent模式</param>
		///<param name="separator"> 分隔符</param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bAttrNum]", "{0:d}", this.bAttrNum) ;

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (this.bAttrNum > 2) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.bAttrNum; i++) {
				if (this.astAttr[i] != null) {
					iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astAttr]", i ,true) ;
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
					if (0 > indent) {
						iRet = this.astAttr[i].visualize(ref destBuf, indent, separator) ;
					} else {
						iRet = this.astAttr[i].visualize(ref destBuf, indent + 1, separator) ;
					}
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
						return iRet;
					}
				}
			}
			

			return iRet;
		}


		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="buffer"> 缓冲区入口</param>
		///<param name="size"> 缓冲区大小</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0) == 0) || ( size > buffer.GetLength(0) )  ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		///<summary>
		///<para>通过缓冲区对象获取序列化后的字节数 </para>
		///</summary>
		///<param name="srcBuf"> 缓冲区对象</param>
		///<param name="sizeInfo"> 返回的字节数信息 </param>
		///<return> 各种错误码，主要包括: 缓冲区长度不足，变长数组计数非法等 </return>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns the not-set error, since the record carries no size field.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

}
