/*
 * Converts a player id and a revive position to and from a binary stream, and renders both as
 * text. Each byte-array overload checks and wraps the buffer, then forwards to its buffer
 * overload. That overload normalizes cutVer, then handles iPlayerID followed by stRevivePos, in
 * the same order for pack, unpack and load. load differs from unpack only in switching off
 * byte-order conversion on the read buffer first. visualize prints the id, then a header, then the
 * nested position, one indent level deeper when indent is non-negative.
 */
namespace net{
	public class CSNotifyHeroRevive: IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION=1;
		public readonly static uint CURRVERSION=1;
		/// <summary>
		/// Created once in the constructor and filled in place by unpack and load, which call into
		/// it rather than replacing it.
		/// </summary>
		public XGPosition stRevivePos;
		public int iPlayerID;
		public CSNotifyHeroRevive()
		{
			// The position object must exist before pack, unpack, load or visualize, since they
			// all call it without a null check.
			stRevivePos=new XGPosition();
		}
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
			// A null or empty buffer, or a size larger than the array, fails before anything is
			// written.
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr ) {
				// buffer and usedSize are only assigned on success; after an error the caller's
				// usedSize is untouched.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return terr;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or above 1 becomes 1, so cutVer 3 packs as version 1. With both constants
			// at 1, the following lower-bound check is never reached with a smaller value.
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Field order must match unpack and load: the 32-bit id first, then the position.
			terr =destBuf.writeInt32((int)(iPlayerID));
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// The same normalized cutVer is passed down, so the nested position packs at the same
			// version.
			terr =stRevivePos.pack(ref destBuf,cutVer);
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
			if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
			// usedSize is set even when unpacking fails partway, reporting the bytes consumed so
			// far.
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
			terr =srcBuf.readInt32(ref iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			// If the id was read but the position fails, iPlayerID already holds the new value
			// when the error is returned.
			terr =stRevivePos.unpack(ref srcBuf,cutVer);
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
			// Byte-order conversion is disabled on the buffer that the nested position load also
			// reads from.
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			terr =srcBuf.readInt32(ref iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
			}
			terr =stRevivePos.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr  ) {
				return terr;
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
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iPlayerID]","{0:d}",new object[]{iPlayerID} );
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}

			// Writes a header line for the nested structure; its fields are appended by its own
			// visualize call below.
			terr = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stRevivePos]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			// A negative indent is passed on unchanged, so nested output stays flat; otherwise it
			// grows by one, e.g. 0 becomes 1.
			if (0 > indent ) {
				terr = stRevivePos.visualize(ref destBuf, indent, separator);
			}else{
				terr = stRevivePos.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != terr ) {
				return terr;
			}
			return terr;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// Rejects an empty buffer or an oversized size; the result otherwise comes from the
			// overload below.
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf=new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType terr=getSizeInfo(srcBuf, ref sizeInfo);

			return terr;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
