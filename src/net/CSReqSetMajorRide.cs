/*
 * Moves one unsigned 64-bit ride identifier, ullRideGID, between byte buffers and this object, and
 * can print it as text. The byte[] overloads validate the array and size, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and delegate to the buffer overloads. Those overloads clamp cutVer and then write
 * or read the single field. load matches unpack except that it first calls disableEndian on the
 * read buffer.
 */
using net;
namespace net
{
      public class CSReqSetMajorRide:IPackable, IUnpackable	, tsf4g_csharp_interface
      {

            /// <summary>
            /// pack, unpack and load all clamp cutVer into the range BASEVERSION to CURRVERSION;
            /// both are 1 here.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


            /// <summary>
            /// Sent as is through writeUInt64 and readUInt64; the 0 case in the comment gets no
            /// special handling in this class.
            /// </summary>
            public ulong	ullRideGID ;		//骑乘的GID，为0表示取消主骑乘



            public CSReqSetMajorRide()
            {
            }

            /// <summary>
            /// Leaves ullRideGID as it was and reports success.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                  return ret;
            }



            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  // A null or empty array, or a size past the end of the array, fails before a
                  // write buffer exists; for example, size 9 on an 8-byte array is rejected.
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
                  TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);
                  // Only a successful pack copies the buffer start and used size back; on failure
                  // both ref values are left as the caller gave them.
                  if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
                        buffer = tempWriteBuf.getBeginPtr();  
                        usedSize = tempWriteBuf.getUsedSize(); 
                  }

                  return ret;
            }


            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer=0)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // 0 asks for the current version and larger values are capped, so a cutVer of 0
                  // or 3 becomes 1.
                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  // Reached with a cutVer of at least 1, so with BASEVERSION at 1 the call
                  // continues.
                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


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
                  // Set from the read buffer after every unpack attempt, so a failed read still
                  // reports a used size.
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
                  // Applied to srcBuf before the version clamp, so the buffer is changed even if
                  // the call then returns TDR_ERR_CUTVER_TOO_SMALL; otherwise load does what
                  // unpack does.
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
		        // buffer receives the collected text whatever visualize returned.
		        buffer = tempVisualBuf.getVisualBuf();

		        return ret;
	      }


            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // {0:d} prints the identifier in decimal with no hex prefix; for example,
                  // 123456789 prints as 123456789.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]","{0:d}",ullRideGID);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }

                  return ret;
            }


            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
            {
                  // Validates length and size, then forwards to the overload below, which does not
                  // read the buffer.
                  if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = getSizeInfo(tempReadBuf, ref sizeInfo);

                  return ret;
            }

            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
            {            

                  // Fixed result TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
                  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }


      }
}
