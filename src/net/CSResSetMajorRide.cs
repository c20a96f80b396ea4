/*
 * Holds a result byte and a 64-bit ride identifier, and converts them to and from byte buffers in
 * the fixed order bResult then ullRideGID. The byte[] overloads check the buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and call the buffer overloads, which clamp cutVer before touching the
 * fields. unpack and load read the same two fields in the same order, and load first calls
 * disableEndian on the read buffer. visualize prints both fields into one string, and getSizeInfo
 * reports that no size information is set.
 */
using net;
namespace net
{
      public class CSResSetMajorRide:IPackable, IUnpackable	, tsf4g_csharp_interface
      {

            /// <summary>
            /// Both are 1, so the cutVer clamp in pack, unpack and load always lands on version 1.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;



            /// <summary>
            /// Carried as an unsigned 8-bit value and shown in hex; the class itself does not
            /// compare it against any result constant.
            /// </summary>
            public byte	bResult ;		//返回结果，RESULT_SUCCESS 成功，RESULT_FAIL 失败

            /// <summary>
            /// Follows bResult in every layout; it is written with writeUInt64 and read with
            /// readUInt64.
            /// </summary>
            public ulong	ullRideGID;		//已经设置成功的 主骑乘GID


            public CSResSetMajorRide()
            {
            }

            /// <summary>
            /// Leaves both fields unchanged and returns TDR_NO_ERROR.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                  return ret;
            }



            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  // Fails for a null or empty array, or for a size larger than the array length,
                  // such as size 16 with a 9-element array.
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
                  TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);
                  // On failure the caller's buffer and usedSize stay as passed, even if bResult
                  // was already written.
                  if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
                        buffer = tempWriteBuf.getBeginPtr();  
                        usedSize = tempWriteBuf.getUsedSize(); 
                  }

                  return ret;
            }


            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer=0)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // A cutVer of 0 means the current version, and anything above it is capped, so
                  // 0, 1 and 7 all become 1.
                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  // bResult goes first, so a reader must take the byte before the identifier.
                  ret = destBuf.writeUInt8( bResult );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  // Reached only after bResult was written; if this write fails, the destination
                  // already holds the first field.
                  ret = destBuf.writeUInt64( ullRideGID );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


            public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = unpack(ref tempReadBuf, cutVer);
                  // usedSize comes from the read buffer whether unpack succeeded or not.
                  usedSize = tempReadBuf.getUsedSize(); 

                  return ret;
            }


            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer=0 )
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  // If this read fails, ullRideGID keeps its previous value; if the next read
                  // fails, bResult has already been replaced.
                  ret = srcBuf.readUInt8( ref bResult );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt64( ref ullRideGID );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


	      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
	      {
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = load(ref tempReadBuf, cutVer);
                  usedSize = tempReadBuf.getUsedSize(); 

	            return ret;
	      }



            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer=0 )
            {
                  // Called before anything else, including the version check; this is the one step
                  // load performs that unpack does not.
                  srcBuf.disableEndian();

                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  ret = srcBuf.readUInt8( ref bResult );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt64( ref ullRideGID );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


	      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	      {
		        TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
		        TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
		        // Text from the temporary buffer is handed back even after a formatting error.
		        buffer = tempVisualBuf.getVisualBuf();

		        return ret;
	      }


            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // Printed as 0x plus two hex digits; for example, 1 becomes 0x01.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]","0x{0:x2}",bResult);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  // Printed only if bResult printed without error, in decimal via {0:d}.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]","{0:d}",ullRideGID);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }

                  return ret;
            }


            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
            {
                  // Checks length and size, then forwards to the overload below, which ignores the
                  // buffer.
                  if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = getSizeInfo(tempReadBuf, ref sizeInfo);

                  return ret;
            }

            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
            {            

                  // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and does not set
                  // sizeInfo.
                  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }


      }
}
