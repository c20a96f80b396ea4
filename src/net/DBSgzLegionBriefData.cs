/*
 * Converts a record holding one unsigned 64-bit legion ID to and from TDR buffers, and renders it
 * as indented text. Each array-based entry point checks the buffer arguments, wraps the bytes in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off to the overload taking that wrapper. The
 * wrapper overloads do the work, so an enclosing record can call them directly on a buffer it
 * shares with its other fields. pack/unpack and load are separate read/write paths over the same
 * single field, and the same cutVer rules apply to all of them.
 */
using net;

namespace net
{
	public class DBSgzLegionBriefData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullLegionID;
		public DBSgzLegionBriefData() 
		{
		}

		/// <summary>
		/// Both version bounds are 1, so cutVer has exactly one usable value here.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any wrapper is
		/// built; size is the number of bytes the writer may use.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == _error)
			{
			  // buffer and usedSize change only when packing succeeded, so on failure the caller's
			  // values are left as they were.
			  buffer = destBuf.getBeginPtr();
			  usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than this class knows, is treated as CURRVERSION; for
			// example, cutVer 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = destBuf.writeUInt64(this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = unpack(ref destBuf, cutVer);

			// usedSize is set even when unpack failed, and then shows how far the reader got.
			usedSize = destBuf.getUsedSize();

			return _error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = srcBuf.readUInt64(ref this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
		}

	   public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	   {
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = load(ref destBuf, cutVer);

			usedSize = destBuf.getUsedSize();

			return _error;   
	   }

	   public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	   {
			// Unlike unpack, load calls disableEndian on the reader before reading the ID.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = srcBuf.readUInt64(ref this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
	   }

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return _error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

			// The ID is printed in decimal under the label "[ullLegionID]".
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			return _error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);

			return _error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
