/*
 * Holds two signed 32-bit values, iStartTime then iEndTime, and moves them between this object and
 * byte buffers through the Tdr buffer classes. The byte-array overloads of pack, unpack, load and
 * getSizeInfo check the array and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and hand
 * off to the buffer overloads, which do the field work. pack, unpack and load each visit the two
 * fields in the same order, so a change to one must be mirrored in the other two. visualize
 * renders both fields as decimal text.
 */
namespace net
{
	public class JiMaoTimeInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public JiMaoTimeInfo()
		{
		}

		/// <summary>
		/// Only reports TDR_NO_ERROR; iStartTime and iEndTime are left as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// replaced only on success; on failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
 
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The do/while(false) lets each failed write break out to the single return; an
			// earlier successful write is not undone.
			do
			{
				// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both versions
				// at 1, inputs such as 0 or 7 both end as 1, so the too-small branch cannot fire
				// while that holds.
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				ret = destBuf.writeInt32(iStartTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeInt32(iEndTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it reports how much the reader consumed
			// up to the failure.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Reads follow the order pack writes in; if the second read fails, iStartTime is
				// already updated and iEndTime keeps its old value.
				ret = srcBuf.readInt32(ref iStartTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readInt32(ref iEndTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			
			return ret;
		}
		/// <summary>
		/// Same field sequence as unpack, except that disableEndian is called on the reader before
		/// any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if( cutVer == 0 || CURRVERSION < cutVer ) 
				{
					cutVer = CURRVERSION;
				}

				if( cutVer < BASEVERSION ) 
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt32( ref iStartTime );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32( ref iEndTime );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		/// <summary>
		/// The text from the visual buffer is stored in buffer even when ret is an error, so a
		/// failure can leave partial output.
		/// </summary>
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
			do
			{
				// The format string {0:d} selects decimal output for the value after its label.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iStartTime]", "{0:d}", new object[]{iStartTime});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iEndTime]", "{0:d}", new object[]{iEndTime});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so this type
		/// offers no size information.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both versions are 1, so the version clamp turns every cutVer into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iStartTime;
		public int iEndTime;
	}
}
