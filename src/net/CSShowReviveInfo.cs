/*
 * Converts revive info to and from a binary stream and renders it as text: a 32-bit time value,
 * two byte counters, and up to three ReviveData entries. Each byte-array overload checks the
 * buffer and forwards to its buffer overload. That overload normalizes cutVer, then handles
 * iLeftTime, bCnt and bLeftYuanDiCnt before the entries. bCnt sets how many entries pack, unpack
 * and visualize handle, and it must not exceed 3. load always reads all three slots with
 * byte-order conversion disabled. Entries are processed in index order by their own pack, unpack
 * or load calls on the same buffer.
 */
namespace net{
	public class CSShowReviveInfo: IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION=1;
		public readonly static uint CURRVERSION=1;
		public int iLeftTime;
		/// <summary>
		/// Number of leading stReviveData entries in use. Being a byte it cannot be negative, so
		/// only the upper limit of 3 is checked.
		/// </summary>
		public byte bCnt;
		/// <summary>
		/// Written and read right after bCnt; no range check is applied to it.
		/// </summary>
		public byte bLeftYuanDiCnt;
		/// <summary>
		/// A pool of 3 entries; pack and unpack handle only the first bCnt.
		/// </summary>
		public ReviveData[] stReviveData;
		public CSShowReviveInfo()
		{
			// All three entries are allocated up front, so pack, load and visualize can index them
			// without allocating.
			stReviveData=new ReviveData[3];
			for ( int i=0; i < 3; i++) {
				stReviveData[i]=new ReviveData();
			}
		}
		/// <summary>
		/// Always reports success without changing any field.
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
			// A null or empty buffer, or a size larger than the array, fails before any write
			// buffer is created.
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr ) {
				// The buffer reference and usedSize are updated only when the whole pack
				// succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or above CURRVERSION is replaced by 1, e.g. cutVer 7 packs as version 1.
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Wire order is iLeftTime (32-bit), bCnt (8-bit), bLeftYuanDiCnt (8-bit), then bCnt
			// entries; unpack and load read in the same order.
			terr =destBuf.writeInt32((int)(iLeftTime));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =destBuf.writeUInt8((byte)(bCnt));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =destBuf.writeUInt8((byte)(bLeftYuanDiCnt));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// The limit is checked after the three header fields are written, so bCnt 4 returns
			// this error with the header already in the buffer.
			if ( 3 < bCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A shorter array assigned by a caller would let bCnt index past its end, so that case
			// is rejected.
			if(stReviveData.Length < bCnt )
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Entries pack in index order into the shared buffer, and the first failure is
			// returned at once.
			for (int i=0; i < bCnt; i++) {
				terr =stReviveData[i].pack(ref destBuf,cutVer);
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
			// usedSize is set even when unpacking fails, showing how many bytes were consumed.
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
			terr =srcBuf.readInt32(ref iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// bCnt is stored before it is checked, so a rejected value remains in the field after
			// the error.
			terr =srcBuf.readUInt8(ref bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =srcBuf.readUInt8(ref bLeftYuanDiCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			if ( 3 < bCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Grows the array only if a caller assigned a shorter one. It is never shrunk, so
			// slots past bCnt keep their old data.
			if(stReviveData.Length <bCnt)
			{
				stReviveData = new ReviveData[bCnt];
				for (int i=0; i<bCnt; ++i) {
					stReviveData[i]=new ReviveData();
				}
			}
			// Only the first bCnt entries are read. For example, bCnt 2 reads two entries and
			// leaves the third untouched.
			for (int i=0; i < bCnt; i++) {
				terr =stReviveData[i].unpack(ref srcBuf,cutVer);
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
			// Disables byte-order conversion on the buffer that the entry loads below also read
			// from.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terr =srcBuf.readInt32(ref iLeftTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =srcBuf.readUInt8(ref bCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =srcBuf.readUInt8(ref bLeftYuanDiCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// load ignores bCnt for the entry count and always reads three, so all three slots
			// must exist first.
			if(stReviveData.Length <3)
			{
				stReviveData = new ReviveData[3];
				for (int i=0; i<3; ++i) {
					stReviveData[i]=new ReviveData();
				}
			}
			// With bCnt 1, unpack reads one entry, but load still reads three, so load input must
			// carry every slot.
			for (int i=0; i < 3; i++) {
				terr =stReviveData[i].load(ref srcBuf,cutVer);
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
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLeftTime]","{0:d}",new object[]{iLeftTime} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			// Counters are printed in decimal; byte values are boxed as objects for the format
			// helper.
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bCnt]","{0:d}",new object[]{bCnt} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bLeftYuanDiCnt]","{0:d}",new object[]{bLeftYuanDiCnt} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			// Header fields are printed before bCnt is checked, so a bad bCnt still appears in the
			// output before the error.
			if ( 3 < bCnt ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for ( int i=0; i < bCnt; i++) {
				// Null entries are skipped. Each printed entry gets an index header, and nested
				// output moves one level deeper unless indent is negative, e.g. indent 1 gives 2.
				if ( null == stReviveData[i] ) {continue;}				terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stReviveData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
					return terr;
				}
				if (0 > indent ) {
					terr = stReviveData[i].visualize(ref destBuf, indent, separator);
				}else{
					terr = stReviveData[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
					return terr;
				}
			}
			return terr;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// An empty buffer or an oversized size is rejected; otherwise the overload below
			// decides the result.
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr=getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
