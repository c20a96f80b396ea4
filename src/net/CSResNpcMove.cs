/*
 * Converts the reply to an NPC move to and from TDR buffers; the reply is a signed 32-bit error
 * code followed by two Point2D values, the current and the invalid position. The byte-array entry
 * points check the array and delegate to the buffer overloads. Those overloads handle the code
 * first and then each position, stopping at the first non-success result. load matches unpack
 * except that it first calls disableEndian on the reader, and visualize prints the code and then
 * each position as a nested block.
 */
using System;

namespace net
{
	public class CSResNpcMove : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSResNpcMove ()
		{
			// Both positions are allocated here because every serialization method uses them
			// without a null check.
			stCurrPos = new Point2D();
			stInvalidPos = new Point2D();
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
			// A null or empty array, or a size beyond the array length, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER.
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// buffer and usedSize are replaced only after a successful pack.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A requested version of 0 or above CURRVERSION is clamped to CURRVERSION, so with
			// both constants at 1 a request of 0 or 2 packs version 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The wire layout is iErrCode as four bytes, then stCurrPos, then stInvalidPos, and
			// unpack and load depend on this order.
			_ret = destBuf.writeInt32(this.iErrCode);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = stCurrPos.pack(ref destBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = stInvalidPos.pack(ref destBuf, cutVer);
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
			// usedSize is set even after a failed unpack.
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

			_ret = srcBuf.readInt32(ref this.iErrCode);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// If this read fails, iErrCode has already been replaced while stInvalidPos still
			// holds its earlier value.
			_ret = stCurrPos.unpack(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = stInvalidPos.unpack(ref srcBuf, cutVer);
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
			// The reader is passed by reference, so the effect of disableEndian stays on it after
			// return and applies to both nested loads.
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

			_ret = srcBuf.readInt32(ref this.iErrCode);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = stCurrPos.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = stInvalidPos.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even after an error, so it may stop partway.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrCode]"
			, "{0:d}",this.iErrCode);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCurrPos]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// A negative indent is forwarded unchanged; otherwise each position is printed one
			// level deeper under its header line.
			if ( 0 > indent)
			{
				_ret = stCurrPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_ret = stCurrPos.visualize(ref destBuf, indent+1, separator);
			}
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInvalidPos]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			if ( 0 > indent)
			{
				_ret = stInvalidPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_ret = stInvalidPos.visualize(ref destBuf, indent+1, separator);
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public Int32 iErrCode;
		public Point2D stCurrPos;
		public Point2D stInvalidPos;
	}
}
