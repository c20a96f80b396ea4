/*
 * Holds an NPC move request and moves it to and from TDR buffers. It carries a 64-bit ID, a
 * one-byte walk status, the current Point2D position, and a path of up to 10 Point2D points whose
 * used length is nPathLen. The byte-array methods check the array and delegate to the buffer
 * overloads. pack and unpack treat the path as variable length, handling only nPathLen points
 * after the count. load always reads ten points whatever the count says, so the two read paths
 * expect different byte layouts. visualize prints the scalars, the position and the used part of
 * the path.
 */
using System;

namespace net
{
	public class CSReqNpcMove : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSReqNpcMove ()
		{
			nPosition = new Point2D();
			// The path starts with all 10 slots filled, matching the upper bound checked by pack,
			// unpack and visualize and the fixed count read by load.
			nPath = new Point2D[10];
			for (int i=0; i<10; ++i)
			{
				nPath[i] = new Point2D();
			}
		}

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


			return _ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// buffer and usedSize change only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// 0 or anything above CURRVERSION becomes CURRVERSION, so with both limits at 1 every
			// call works at version 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = destBuf.writeUInt64(this.ullNpcGid);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = destBuf.writeUInt8(this.cWalkStatus);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.pack(ref destBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// The count is written before it is range-checked, so if a check below fails destBuf
			// already holds the ID, status, position and count.
			_ret = destBuf.writeInt16(this.nPathLen);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// nPathLen must lie in 0..10 and not exceed the array's length. For example, nPathLen
			// 3 writes nPath[0] to nPath[2] and leaves the other slots out of the message, while
			// 11 fails with TDR_ERR_REFER_SURPASS_COUNT.
			if (0 > this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.nPath.Length < this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (Int32 i=0; i<this.nPathLen; i++)
			{
				_ret = nPath[i].pack(ref destBuf, cutVer);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					return _ret;

			}

			return _ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported even after a failed unpack.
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

			_ret = srcBuf.readUInt64(ref this.ullNpcGid);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = srcBuf.readUInt8(ref this.cWalkStatus);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.unpack(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = srcBuf.readInt16(ref this.nPathLen);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// The count read from the wire is checked against the same 0..10 range before any
			// point is read.
			if (0 > this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// An array shorter than the count is replaced by a new array of exactly nPathLen fresh
			// points, while a longer array is kept and reused.
			if (this.nPath.Length < this.nPathLen)
			{
				this.nPath = new Point2D[this.nPathLen];
				for (int j=0; j < this.nPathLen; ++j)
				{
					this.nPath[j] = new Point2D();
				}
			}

			// Only the first nPathLen slots are overwritten and later slots keep their earlier
			// contents. After a 5-point message followed by a 2-point one, nPath[2] to nPath[4]
			// still hold the older points.
			for (int i=0; i<this.nPathLen; i++)
			{
				_ret = nPath[i].unpack(ref srcBuf, cutVer);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					return _ret;

			}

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
			// disableEndian is called on the caller's reader, which is passed by reference, so its
			// effect outlasts this call.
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

			_ret = srcBuf.readUInt8(ref this.cWalkStatus);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = nPosition.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// load does not range-check nPathLen; the count is stored as read and does not decide
			// how many points follow.
			_ret = srcBuf.readInt16(ref this.nPathLen);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// An array shorter than 10 is replaced with 10 new points so the fixed loop below can
			// index every slot.
			if (this.nPath.Length < 10)
			{
				this.nPath = new Point2D[10];
				for (int j=0; j < 10; ++j)
				{
					this.nPath[j] = new Point2D();
				}
			}

			// Exactly 10 points are read regardless of nPathLen, so with nPathLen 3 this still
			// consumes ten Point2D records.
			for (int i=0; i<10; i++)
			{
				_ret = nPath[i].load(ref srcBuf, cutVer);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					return _ret;

			}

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
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cWalkStatus]"
			, "{0:d}",this.cWalkStatus);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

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
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPathLen]"
			, "{0:d}",this.nPathLen);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			// The range check comes after the count has been printed, so an out-of-range count
			// leaves the [nPathLen] line in the output before the error is returned.
			if (0 > this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.nPathLen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (Int32 i=0; i<this.nPathLen; i++)
			{
				// Null slots are skipped without output. Every other slot is printed under an
				// [nPath] header carrying its index i, nested one level deeper unless indent is
				// negative.
				if (null == nPath[i])
					continue;

				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPath]", i, true);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					return _ret;

				if ( 0 > indent)
				{
					_ret = nPath[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					_ret = nPath[i].visualize(ref destBuf, indent+1, separator);
				}
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
					return _ret;

			}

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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public ulong ullNpcGid;
		public byte cWalkStatus;
		public Point2D nPosition;
		public short nPathLen;
		public Point2D[] nPath;
	}
}
