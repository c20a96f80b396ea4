/*
 * Moves a request to place an NPC, identified by a 64-bit value, at a Point2D position, to and
 * from TDR buffers. The byte-array methods validate the array and delegate to the buffer
 * overloads. Those overloads handle the 64-bit value first and then the nested position, returning
 * the first error they meet. load differs from unpack only by calling disableEndian on the reader
 * first, and visualize prints the same two fields.
 */
namespace net
{
	public class CSReqChangeNpcPos : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSReqChangeNpcPos ()
		{
			// nPosition is created up front because every serialization method calls into it
			// without a null check.
			nPosition = new Point2D();
		}

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and reports success.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


			return _ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond its length, fails with
			// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// Only on success are buffer and usedSize replaced, with the buffer's start and
				// the count of bytes written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero or a version above CURRVERSION is clamped to CURRVERSION, so with both
			// constants at 1 a requested version of 0 or 3 is packed as 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The eight bytes of ullNpcGid come before the position, and unpack and load must read
			// in this order.
			_ret = destBuf.writeUInt64(this.ullNpcGid);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.pack(ref destBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// If the position then fails to read, ullNpcGid has already been overwritten.
			_ret = srcBuf.readUInt64(ref this.ullNpcGid);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.unpack(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader is passed by reference, so the effect of disableEndian stays on the
			// caller's reader afterwards and also applies to nPosition.load.
			srcBuf.disableEndian();

			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readUInt64(ref this.ullNpcGid);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGid]"
			, "{0:d}",this.ullNpcGid);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// A negative indent is forwarded unchanged; otherwise the position's fields are nested
			// one level deeper under the [nPosition] header.
			if ( 0 > indent)
			{
				_ret = nPosition.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_ret = nPosition.visualize(ref destBuf, indent+1, separator);
			}
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public ulong ullNpcGid;
		public Point2D nPosition;
	}
}
