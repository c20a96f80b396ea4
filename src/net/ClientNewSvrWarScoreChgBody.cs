namespace net
{
	/// <summary>
	/// Selector-based body with no fields. Every method ignores selector and cutVer, so pack writes
	/// nothing and unpack reads nothing for any selector value.
	/// </summary>
	public class ClientNewSvrWarScoreChgBody
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public ClientNewSvrWarScoreChgBody()
		{
		}
		public TdrError.ErrorType construct(long selector)
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same buffer checks as the other types; a size equal to the array length passes.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(selector, ref buf, cutVer);
			// Only a successful pack updates buffer and usedSize.
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = buf.getBeginPtr();
				usedSize = buf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(selector, ref buf, cutVer);
			// usedSize is reported whether or not unpack succeeded.
			usedSize = buf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(selector, ref buf, cutVer);
			usedSize = buf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike the versioned types, load runs no cutVer check, so any cutVer, including 0,
			// is accepted.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
			// buffer receives the visual text even when visualize reports an error.
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
	}
}
