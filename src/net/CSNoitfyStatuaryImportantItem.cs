/*
 * Moves three fields, iItemNo, iItemNum and the single byte bBindAttr, between an object and TDR
 * buffers. pack writes them in declaration order, and unpack and load read them back in that
 * order; load first calls disableEndian on the reader. The byte-array overloads check the array
 * and wrap it before delegating to the overloads that take a buffer object, and visualize turns
 * the fields into text. Any step that returns an error other than TDR_NO_ERROR ends the method
 * with that code.
 */
namespace net
{
		public class CSNoitfyStatuaryImportantItem : IPackable, IUnpackable, tsf4g_csharp_interface
		{
    		/// <summary>
    		/// Every cutVer is clamped into the range BASEVERSION..CURRVERSION; with both bounds at
    		/// 1, the layout never varies by version.
    		/// </summary>
    		public static readonly uint BASEVERSION = 1;
    		public static readonly uint CURRVERSION = 1;
        		public int iItemNo;
        		public int iItemNum;
        		public byte bBindAttr;
		
			public CSNoitfyStatuaryImportantItem ()
			{
			}
			
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType        ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}

			/// <summary>
			/// Nothing is written unless the array is non-null, non-empty and at least size bytes
			/// long. On success, buffer and usedSize are taken from the writer; on failure,
			/// usedSize is left as the caller passed it.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[]  buffer, int size, ref int  usedSize, uint cutVer)
			{
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrWriteBuf    destBuf = new TdrWriteBuf(ref buffer,size);
				TdrError.ErrorType  flag = pack(ref destBuf, cutVer);
				if(flag == TdrError.ErrorType.TDR_NO_ERROR)
				{
				    buffer = destBuf.getBeginPtr();
				    usedSize = destBuf.getUsedSize();
					
				}
			
				return flag;
			}

			/// <summary>
			/// Writes 4 + 4 + 1 = 9 bytes: the two Int32 fields, then bBindAttr as one unsigned
			/// byte. If a write fails part-way, the earlier fields are already in the buffer.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;
				    
				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = destBuf.writeInt32(iItemNo);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iItemNum);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeUInt8(bBindAttr);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				return ret;
			}
			
			/// <summary>
			/// usedSize is copied from the reader whether or not unpacking succeeded.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrReadBuf    srcBuf = new TdrReadBuf(ref buffer ,size);
				TdrError.ErrorType  flag = unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return flag;
			}

			/// <summary>
			/// Fields are overwritten as they are read, so if the third read fails, iItemNo and
			/// iItemNum already hold the new values while bBindAttr keeps its old one.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readInt32(ref iItemNo);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iItemNum);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bBindAttr);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				return ret;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
			    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				    
			    TdrReadBuf    srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType  flag = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
					
				return flag;
            }

			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
			    // disableEndian is applied to the reader before the version check, so it takes
			    // effect even when load then returns an error. Apart from this call, load reads
			    // exactly as unpack does.
			    srcBuf.disableEndian(); 
			    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readInt32(ref iItemNo);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iItemNum);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readUInt8(ref bBindAttr);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				return ret;
			}

			public TdrError.ErrorType visualize(ref string    buffer,int indent, char separator)
			{
			    TdrVisualBuf    destBuf = new TdrVisualBuf();
				TdrError.ErrorType  flag = visualize(ref destBuf , indent , separator);
				buffer = destBuf.getVisualBuf();
				
				return flag;
			}
    		
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNo]", "{0:d}", iItemNo);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNum]", "{0:d}", iItemNum);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				// bBindAttr is shown as two-digit hex, so a value of 10 prints as 0x0a, while the
				// two Int32 fields above use decimal.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindAttr]", "0x{0:x2}", bBindAttr);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				return ret;
			}
    		
			/// <summary>
			/// Checks the array and size, then defers to the overload below, which answers
			/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input.
			/// </summary>
			public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
			{
			    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				TdrReadBuf readBuf = new TdrReadBuf(ref buffer , size);
			    TdrError.ErrorType  flag = getSizeInfo(readBuf, ref sizeInfo);
				
				return flag;
			}
			
			public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
			{

    			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
}
