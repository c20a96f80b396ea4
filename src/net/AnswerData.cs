/*
 * Serializes a record of six numeric fields to and from byte buffers and renders it as text. Each
 * byte[] overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to
 * the matching buffer overload. The buffer overload handles the fields in declaration order and
 * returns the first error any buffer call reports. pack, unpack and load clamp the requested
 * version first. shRightNum only appears on the wire from version 4 on. load differs from unpack
 * only in calling disableEndian on the buffer before reading.
 */
namespace net
{
	public class AnswerData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  AnswerData()
		{
		}
	
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cutVer, and VERSION_shRightNum is the
		/// first version whose layout carries shRightNum.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 4;
		public static readonly uint VERSION_shRightNum = 4;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}
	
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. The buffer reference and
		/// usedSize are replaced only when packing succeeds, so after an error the caller's
		/// usedSize keeps its prior value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION selects the newest layout: passing 0 or 9 both
			// become 4 here.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// This write order is the wire format and must match unpack and load field for field.
			// Reordering one side breaks decoding of data written by the other.
			error = destBuf.writeInt32(iJoinTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeInt16(shAnswerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt32(dwTotalScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt8(bAnswerTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt8(bSuiBoZhuLiuNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// Example: cutVer 3 packs the five base fields and omits shRightNum, while cutVer 4,
			// or 0 clamped to 4, appends it.
			if (VERSION_shRightNum <= cutVer)
			{
				error = destBuf.writeInt16(shRightNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
	
			return error;
		}
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			// usedSize is reported even when unpack fails, showing how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			error = srcBuf.readInt32(ref iJoinTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readInt16(ref shAnswerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwTotalScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt8(ref bAnswerTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt8(ref bSuiBoZhuLiuNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (VERSION_shRightNum <= cutVer)
			{
				error = srcBuf.readInt16(ref shRightNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			else
			{
				// An older layout carries no shRightNum, so the field is reset to 0 instead of
				// keeping a value from an earlier unpack into this same object.
				shRightNum = 0;
			}
	
			return error;
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that separates load from unpack; the field sequence and
			// version handling are the same.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			error = srcBuf.readInt32(ref iJoinTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readInt16(ref shAnswerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwTotalScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt8(ref bAnswerTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt8(ref bSuiBoZhuLiuNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (VERSION_shRightNum <= cutVer)
			{
				error = srcBuf.readInt16(ref shRightNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			else
			{
				shRightNum = 0;
			}
	
			return error;
		}
	
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return error;
		}
	
		/// <summary>
		/// Prints every field, shRightNum included, whatever version the data came from. Each line
		/// goes through TdrBufUtil.printVariable with the caller's indent and separator, and the
		/// first failing print ends output.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTime]", "{0:d}", iJoinTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shAnswerNum]", "{0:d}", shAnswerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotalScore]", "{0:d}", dwTotalScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAnswerTimes]", "{0:d}", bAnswerTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSuiBoZhuLiuNum]", "{0:d}", bSuiBoZhuLiuNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shRightNum]", "{0:d}", shRightNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so the byte[] overload
		/// yields that code whenever its length checks pass.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// These public fields are the record's whole state: pack reads them, and unpack or load
		/// overwrite them in place.
		/// </summary>
		public int iJoinTime;
		public short shAnswerNum;
		public uint dwTotalScore;
		public byte bAnswerTimes;
		public byte bSuiBoZhuLiuNum;
		public short shRightNum;
	}
}
