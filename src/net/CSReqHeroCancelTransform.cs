/*
 * Carries a single 32-bit transform id, converts it to and from a binary stream, and renders it as
 * a one-line text form. Each byte-array entry point checks the buffer, wraps it, and forwards to
 * its buffer overload. That overload normalizes cutVer, then writes or reads iTransID. load reads
 * the same single field as unpack, but first disables byte-order conversion on the read buffer.
 */
namespace net{
	///<summary>
	///请求取消变身
	///</summary>
	public class CSReqHeroCancelTransform: IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION=1;
		public readonly static uint CURRVERSION=1;
		/// <summary>
		/// The only field, so its 32-bit value is the whole payload for pack, unpack and load.
		/// </summary>
		public int iTransID;
		public CSReqHeroCancelTransform()
		{
		}
		/// <summary>
		/// Always succeeds and leaves iTransID as it is.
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
			// A null or empty buffer, or a size beyond the array length, returns an error before a
			// write buffer is built.
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			// The caller's buffer reference and usedSize change only when packing succeeded.
			if (TdrError.ErrorType.TDR_NO_ERROR == terr ) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is treated as current, so any cutVer ends up as 1
			// here.
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The id is the sole value written; its write result is returned as the method's
			// result.
			terr =destBuf.writeInt32((int)(iTransID));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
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
			// The same buffer checks as pack apply before reading.
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
			// usedSize is assigned whether or not the read succeeded.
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
			// The read result is returned directly; the id has no range check.
			terr =srcBuf.readInt32(ref iTransID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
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
			// Byte-order conversion is switched off on this buffer before the id is read, which is
			// the only difference from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terr =srcBuf.readInt32(ref iTransID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			return terr;
		}
		///<summary>
		///将结构体数据可视化打印到字符串输出缓冲区
		///</summary>
		///<param name = "buffer">输出缓冲区 输出参数</param>
		///<param name = "indent">可视化时的缩进量 输入参数</param>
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
			// Prints the id in decimal at the given indent; there is no nested structure, so
			// indent is never adjusted.
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iTransID]","{0:d}",new object[]{iTransID} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			return terr;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// An empty buffer or a size larger than the array is rejected; otherwise the result
			// comes from the overload below.
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr=getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not write sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
