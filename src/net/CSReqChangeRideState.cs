/*
 * Carries a single byte, bState, between byte buffers and this object, and can print it as text.
 * Each byte[] overload checks its array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the
 * overload that takes that buffer. That overload clamps cutVer and then moves bState. load reads
 * the same field as unpack, but first calls disableEndian on the read buffer.
 */
using net;
namespace net
{
      public class CSReqChangeRideState:IPackable, IUnpackable	, tsf4g_csharp_interface
      {

            /// <summary>
            /// The pair bounds the cutVer accepted by pack, unpack and load; with both at 1, every
            /// call settles on version 1.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;


            /// <summary>
            /// Moved as one unsigned 8-bit value through writeUInt8 and readUInt8, and printed in
            /// hex by visualize.
            /// </summary>
            public byte	bState ;		//RIDE_OPERATE_TYPE 变身状态



            public CSReqChangeRideState()
            {
            }

            /// <summary>
            /// Reports success without touching bState, so calling it on a reused instance keeps
            /// the old value.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                  return ret;
            }



            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  // Rejects a null or empty array, or a size beyond its length; for example, a
                  // 4-element array with size 8 fails here before anything is written.
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
                  TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);
                  // buffer and usedSize are updated only on success; after a failure usedSize
                  // still holds what the caller passed in.
                  if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
                        buffer = tempWriteBuf.getBeginPtr();  
                        usedSize = tempWriteBuf.getUsedSize(); 
                  }

                  return ret;
            }


            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer=0)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION: 0 and
                  // 5 both become 1, while 1 stays 1.
                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  // After the clamp, cutVer is at least 1 here, so with BASEVERSION at 1 this
                  // branch is not taken.
                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  ret = destBuf.writeUInt8( bState );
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
                  // usedSize is copied from the read buffer whether or not unpack succeeded,
                  // unlike pack, which reports it only on success.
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


                  ret = srcBuf.readUInt8( ref bState );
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
                  // Runs before the version checks and the read, so the read buffer is changed
                  // even when the call later fails; it is the only step load adds over unpack.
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


                  ret = srcBuf.readUInt8( ref bState );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


	      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	      {
		        // A fresh TdrVisualBuf is used on each call, and its text replaces buffer even
		        // when formatting returned an error.
		        TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
		        TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
		        buffer = tempVisualBuf.getVisualBuf();

		        return ret;
	      }


            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // 0x{0:x2} writes bState as two lowercase hex digits; for example, 10 appears as
                  // 0x0a.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]","0x{0:x2}",bState);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }

                  return ret;
            }


            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
            {
                  if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = getSizeInfo(tempReadBuf, ref sizeInfo);

                  return ret;
            }

            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
            {            

                  // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and
                  // sizeInfo keeps the value the caller passed.
                  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }


      }
}
