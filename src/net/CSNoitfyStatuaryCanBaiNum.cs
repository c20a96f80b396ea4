/*
 * Carries two 32-bit integers, iCanbaiNumToday and iMaxCanbaiNumOneday, between an object and TDR
 * buffers. pack writes them in declaration order, and unpack and load read them back in that same
 * order. visualize renders the two fields as text. Each byte-array entry point validates the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the overload that takes the
 * buffer object, so the field order is kept only in those overloads. Every step returns a
 * TdrError.ErrorType, and the first code other than TDR_NO_ERROR stops the sequence and is
 * returned unchanged.
 */
namespace net
{
		public class CSNoitfyStatuaryCanBaiNum : IPackable, IUnpackable, tsf4g_csharp_interface
		{
    		/// <summary>
    		/// Both version bounds are 1, so the clamp in pack, unpack and load turns every cutVer
    		/// into 1: a cutVer of 0 becomes 1, and so does 7.
    		/// </summary>
    		public static readonly uint BASEVERSION = 1;
    		public static readonly uint CURRVERSION = 1;
        		public int iCanbaiNumToday;
        		public int iMaxCanbaiNumOneday;
		
			public CSNoitfyStatuaryCanBaiNum ()
			{
			}
			
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType        ret = TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}

			/// <summary>
			/// Rejects a null or empty array, or a size larger than the array, before anything is
			/// written. usedSize is set only when packing succeeds; on failure it keeps whatever
			/// the caller passed in.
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
			/// Writes iCanbaiNumToday and then iMaxCanbaiNumOneday, 4 + 4 = 8 bytes. It stops at
			/// the first write that fails, and any bytes already written stay in the buffer.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;
				    
				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = destBuf.writeInt32(iCanbaiNumToday);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				ret = destBuf.writeInt32(iMaxCanbaiNumOneday);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR )
					return ret;
				return ret;
			}
			
			/// <summary>
			/// Unlike pack, this sets usedSize even when unpacking fails, so it reports the
			/// reader's used size at the point where reading stopped.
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

			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readInt32(ref iCanbaiNumToday);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iMaxCanbaiNumOneday);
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
			    // load calls disableEndian on the reader before the version check, and this is the
			    // only step that sets it apart from unpack; the field order is the same.
			    srcBuf.disableEndian(); 
			    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
				if ( 0 == cutVer || CURRVERSION < cutVer)
				    cutVer = CURRVERSION;

				if (BASEVERSION > cutVer)
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				ret = srcBuf.readInt32(ref iCanbaiNumToday);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				ret = srcBuf.readInt32(ref iMaxCanbaiNumOneday);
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
    		
			/// <summary>
			/// Prints both fields through printVariable with the "{0:d}" format, so a count of 3
			/// appears as 3, and returns early on the first print that fails.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
			{
				TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanbaiNumToday]", "{0:d}", iCanbaiNumToday);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxCanbaiNumOneday]", "{0:d}", iMaxCanbaiNumOneday);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;

				return ret;
			}
    		
			/// <summary>
			/// Builds a reader over the first size bytes and defers to the overload below, which
			/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the buffer holds.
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
