/*
 * Holds a count plus a pool of 128 client setting nodes, converts them to and from a binary
 * stream, and renders them as text. Each byte-array entry point checks the buffer, wraps it, and
 * forwards to its buffer overload. That overload normalizes cutVer, then writes or reads
 * iSettingCnt followed by the nodes. pack and unpack handle only the first iSettingCnt nodes. load
 * reads all 128 slots with byte-order conversion disabled, so its input layout differs from
 * unpack's. visualize prints the count and then each used node one indent level deeper.
 */
namespace net{
	///<summary>
	///通知用户同步设置
	///</summary>
	public class CSNotifyClientSettingEx: IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cutVer. Both are 1, so after
		/// normalization every call works at version 1.
		/// </summary>
		public readonly static uint BASEVERSION=1;
		public readonly static uint CURRVERSION=1;
		/// <summary>
		/// Number of leading astSettingNode entries that pack, unpack and visualize process; they
		/// reject values below 0 or above 128.
		/// </summary>
		public int iSettingCnt;
		public ClientSettingNode[] astSettingNode;
		public CSNotifyClientSettingEx()
		{
			// All 128 slots are allocated up front, so pack and load can index any slot up to the
			// maximum without null checks.
			astSettingNode=new ClientSettingNode[128];
			for ( int i=0; i < 128; i++) {
				astSettingNode[i]=new ClientSettingNode();
			}
		}
		/// <summary>
		/// Does no setup and always reports success; fields are initialized by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		///<summary>
		///按cutver指定的版本，将结构体压包到输入缓冲区。 
		///</summary>
		///<param name = "buffer">输入缓冲区，用于存放压包后的二进制数据流 输入参数</param>
		///<param name = "size">输入缓冲区长度 输入参数</param>
		///<param name = "usedSize">输出参数，表示写入二进制流后的偏移，也即写入了多少字节数据</param>
		///<param name = "cutVer">待压包数据的cut版本号 输入参数</param>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			// A null or empty buffer, or a size larger than the array, is rejected before any
			// write buffer is created.
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr ) {
				// buffer and usedSize are only assigned when packing succeeded; on failure
				// usedSize keeps the caller's value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means current, so for example cutVer 5 becomes 1;
			// only then is the lower bound checked.
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count goes first as a 32-bit integer, so the reader knows how many nodes follow.
			terr =destBuf.writeInt32((int)(iSettingCnt));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// The count must lie in 0..128 and must not exceed the array length. A shorter array
			// assigned by a caller trips the third check.
			if ( 0 > iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 128 < iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if(astSettingNode.Length < iSettingCnt )
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Used nodes pack into the same buffer in index order, and the first failing node
			// aborts the loop with its error.
			for (int i=0; i < iSettingCnt; i++) {
				terr =astSettingNode[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
					return terr;
				}
			}
			return terr;
		}
		///<summary>
		///按cutver指定的版本，从输入二进制缓冲区中将数据反包出来。 
		///</summary>
		///<param name = "buffer">输入缓冲区，用于存放待反包的二进制数据流 输入参数</param>
		///<param name = "size">输入缓冲区长度 输入参数</param>
		///<param name = "usedSize">输出参数，表示读入二进制流后的偏移，也即读出了多少字节数据</param>
		///<param name = "cutVer">待反包数据的cut版本号 输入参数</param>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
			// usedSize is assigned even when unpacking fails, reporting how far reading got.
			usedSize = srcBuf.getUsedSize();
			return terr;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iSettingCnt is overwritten from the stream before validation, so a rejected count
			// still remains in the field.
			terr =srcBuf.readInt32(ref iSettingCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			if ( 0 > iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 128 < iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is only grown, never shrunk. With the constructor's 128 slots and the 128
			// cap, this runs only if a shorter array was assigned.
			if(astSettingNode.Length <iSettingCnt)
			{
				astSettingNode = new ClientSettingNode[iSettingCnt];
				for (int i=0; i<iSettingCnt; ++i) {
					astSettingNode[i]=new ClientSettingNode();
				}
			}
			// Only the first iSettingCnt slots are read; later slots keep whatever they held
			// before.
			for (int i=0; i < iSettingCnt; i++) {
				terr =astSettingNode[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
					return terr;
				}
			}
			return terr;
		}
		///<summary>
		///按cutver指定的版本，从输入缓冲区中读出数据，读取时不做字节序转换。 
		///</summary>
		///<param name = "buffer">输入缓冲区，用于存放待读出的二进制数据流 输入参数</param>
		///<param name = "size">输入缓冲区长度 输入参数</param>
		///<param name = "usedSize">输出参数，表示读出了多少字节数据</param>
		///<param name = "cutVer">待读出数据的cut版本号 输入参数</param>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return terr;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// Byte-order conversion is switched off on this buffer before any read, and the nested
			// node loads read from the same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is stored here but does not bound the loop below. load always reads all
			// 128 slots, so the input must contain every slot.
			terr =srcBuf.readInt32(ref iSettingCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// Ensures all 128 slots exist before the fixed-length loop indexes them.
			if(astSettingNode.Length <128)
			{
				astSettingNode = new ClientSettingNode[128];
				for (int i=0; i<128; ++i) {
					astSettingNode[i]=new ClientSettingNode();
				}
			}
			for (int i=0; i < 128; i++) {
				terr =astSettingNode[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
					return terr;
				}
			}
			return terr;
		}
		///<summary>
		///将结构体数据可视化打印到字符串输出缓冲区
		///</summary>
		///<param name = "buffer">输出缓冲区 输出参数</param>
		///<param name = "indent">可视化时的缩进量，为负数时子项不增加缩进 输入参数</param>
		///<param name = "separator">数据项之间的分隔符 输入参数</param>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType terr=visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return terr;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed before it is range-checked, so an invalid count still appears
			// in the output ahead of the error.
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iSettingCnt]","{0:d}",new object[]{iSettingCnt} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			if ( 0 > iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 128 < iSettingCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for ( int i=0; i < iSettingCnt; i++) {
				// Null slots are skipped. Each node gets an index header, and for a non-negative
				// indent it nests one level deeper: indent 2 prints nodes at 3, while -1 stays -1.
				if ( null == astSettingNode[i] ) {continue;}				terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astSettingNode]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
					return terr;
				}
				if (0 > indent ) {
					terr = astSettingNode[i].visualize(ref destBuf, indent, separator);
				}else{
					terr = astSettingNode[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
					return terr;
				}
			}
			return terr;
		}
		/// <summary>
		/// Checks and wraps the buffer, but the result comes entirely from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr=getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
