namespace net
{
	/// <summary>
	/// Movement notification. The fixed part is 18 bytes: actor ID and speed (4 each), status (1),
	/// two UInt32 time fields (4 each) and path length (1). It is followed by nPathLen Point2D
	/// entries and one more Point2D for nPosition.
	/// </summary>
	public class CSNotifyDumpManMove : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iActorID;
		public int iSpeed;
		public sbyte cStatus;
		public uint dwTmMSec;
		public uint dwTmSec;
		public byte nPathLen;
		public Point2D[] nPath;
		public Point2D nPosition;

		public CSNotifyDumpManMove()
		{
			// All 10 slots get instances, so unpack, load and visualize can call into any entry up
			// to 10 without a null check.
			nPath = new Point2D[10];
			for(int i = 0; i < 10; ++i)
				nPath[i] = new Point2D();
			nPosition = new Point2D();
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		/// <summary>
		/// Fields are written in declaration order. unpack and load must read them in exactly this
		/// order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iActorID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt32(iSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeInt8(cStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(dwTmMSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt32(dwTmSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The length byte is written before its bound check, so a length above 10 fails with
			// the fixed part already in destBuf.
			ret = destBuf.writeUInt8(nPathLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < nPathLen)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is not resized when packing. An array shorter than nPathLen is an error.
			if(nPath.Length < (int)nPathLen)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i = 0; i < (int)nPathLen; ++i)
			{
				// Nested points receive the cutVer already normalised above.
				ret = nPath[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = nPosition.pack(ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iActorID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt8(ref cStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwTmMSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwTmSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref nPathLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < nPathLen)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The array is replaced only when it is shorter than nPathLen, and then it holds
			// exactly nPathLen fresh points. In the usual 10-slot array, entries past nPathLen
			// keep earlier values.
			if(nPath.Length < (int)nPathLen)
			{
				nPath = new Point2D[(int)nPathLen];
				for(int i = 0; i < (int)nPathLen; ++i)
					nPath[i] = new Point2D();
			}
			for(int i = 0; i < (int)nPathLen; ++i)
			{
				ret = nPath[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			// nPosition follows the variable-length path, so its offset depends on nPathLen.
			ret = nPosition.unpack(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iActorID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt32(ref iSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readInt8(ref cStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwTmMSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt32(ref dwTmSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref nPathLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Unlike unpack, load ignores nPathLen here. It always reads 10 path points, then
			// nPosition, and applies no bound check to nPathLen.
			if(nPath.Length < 10)
			{
				nPath = new Point2D[10];
				for(int i = 0; i < 10; ++i)
					nPath[i] = new Point2D();
			}
			for(int i = 0; i < 10; ++i)
			{
				ret = nPath[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = nPosition.load(ref srcBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActorID]", "{0:d}", iActorID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpeed]", "{0:d}", iSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cStatus]", "0x{0:x2}", cStatus);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTmMSec]", "{0:d}", dwTmMSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTmSec]", "{0:d}", dwTmSec);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPathLen]", "0x{0:x2}", nPathLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Guards the loop below, which indexes nPath up to nPathLen - 1.
			if(10 < nPathLen)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < (int)nPathLen; ++i)
			{
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPath]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent passes through unchanged. Otherwise nested points print one
				// level deeper; for example, indent 2 gives 3.
				ret = nPath[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = nPosition.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
