/*
 * Defines three records that convert themselves to and from bytes through the Tdr buffer classes:
 * one holds two byte-string URLs, one holds two Int32 values and a name, and one holds two Int32
 * and two byte fields. Each record has three byte forms. pack writes fields in declared order,
 * with each string preceded by a 4-byte length that counts its terminator; unpack reads that form
 * back and checks the lengths; load reads a fixed-width form in which each string fills its whole
 * declared capacity. The byte[] overloads check the array, wrap it in a read or write buffer and
 * pass it to the buffer overloads, which do the field work. visualize writes the fields as
 * labelled text, and every step reports failure through a TdrError.ErrorType, stopping at the
 * first error.
 */
using System;

namespace net {
	/// <summary>
	/// Two zero-terminated byte strings, szUrlCC then szUrlWS, each capped at 512 bytes including
	/// the terminator.
	/// </summary>
	public class QQMusicUrl : IPackable, IUnpackable, tsf4g_csharp_interface {
		/// <summary>
		/// Version window for the cutVer argument; because both are 1, any cutVer passed to pack,
		/// unpack or load is treated as 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	    /// <summary>
	    /// Holds a C-style string: the bytes up to the first zero are the value and any bytes after
	    /// it are ignored by pack.
	    /// </summary>
	    public byte[] szUrlCC;
	    /// <summary>
	    /// Capacity including the terminator, so pack accepts at most 511 content bytes, and unpack
	    /// accepts at most 512 declared bytes.
	    /// </summary>
	    public static readonly UInt32 LENGTH_szUrlCC = 512;
	    public byte[] szUrlWS;
	    public static readonly UInt32 LENGTH_szUrlWS = 512;
		
		/// <summary>
		/// Both arrays start at full capacity and all zeros, so a new instance packs as two empty
		/// strings.
		/// </summary>
		public QQMusicUrl() {
	        szUrlCC = new byte[512];
	        szUrlWS = new byte[512];
		}

		/// <summary>
		/// Has no fields to reset and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any write;
		/// usedSize and buffer are changed only on success, so after a failure usedSize keeps the
		/// caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				// Hands back the array the write buffer reports as its start, so the caller reads
				// the result from that array and not from its own reference.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		/// <summary>
		/// Writes szUrlCC then szUrlWS, each as a 4-byte length followed by its bytes and a zero;
		/// for example, "abc" then "" packs to 4+3+1 plus 4+0+1, which is 13 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above the current version falls back to the current version, so
			// callers can pass 0 to mean "latest".
			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // szUrlCC is cstrvar, correspond to version Base

			    // The first offset is where the length will be written back, and the second, taken
			    // after reserving 4 bytes, is where the string bytes begin; the length is counted
			    // between them.
			    int save_iUsedc_10 = destBuf.getUsedSize();
			    iRet = destBuf.reserve(4);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			    int save_iUsedc_9 = destBuf.getUsedSize();
			    // Length runs to the first zero byte; a value with no zero in its first 511 bytes
			    // is refused and nothing more is written for this field.
			    int iStrlen_11 = TdrTypeUtil.cstrlen(szUrlCC);
			    if (iStrlen_11 >= (int)LENGTH_szUrlCC) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
			    iRet = destBuf.writeCString(szUrlCC, iStrlen_11);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    // writeCString gets only the content length, so the terminator is written
			    // separately and counted in the prefix.
			    iRet = destBuf.writeUInt8(0);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

	         	// Back-patches the reserved slot with content plus terminator; for "abc" this is
	         	// 4, written at the offset saved before the reserve.
	         	int iCount_10 = destBuf.getUsedSize() - save_iUsedc_9;
			    iRet = destBuf.writeUInt32((uint)iCount_10, save_iUsedc_10);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
	        }
			
	        {  // szUrlWS is cstrvar, correspond to version Base

			    int save_iUsedc_13 = destBuf.getUsedSize();
			    iRet = destBuf.reserve(4);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			    int save_iUsedc_12 = destBuf.getUsedSize();
			    int iStrlen_14 = TdrTypeUtil.cstrlen(szUrlWS);
			    if (iStrlen_14 >= (int)LENGTH_szUrlWS) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
			    iRet = destBuf.writeCString(szUrlWS, iStrlen_14);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    iRet = destBuf.writeUInt8(0);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

	         	int iCount_13 = destBuf.getUsedSize() - save_iUsedc_12;
			    iRet = destBuf.writeUInt32((uint)iCount_13, save_iUsedc_13);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
	        }
	


			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, showing how far the read got
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads the pack form back into szUrlCC and szUrlWS; a failure partway leaves earlier
		/// fields already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // szUrlCC is cstrvar, correspond to version Base
			    UInt32 i_8 = 0;
			    iRet = srcBuf.readUInt32(ref i_8);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    // A declared length beyond the unread bytes is refused before any allocation, so a
			    // corrupt prefix cannot trigger a large read.
			    if (i_8 > srcBuf.getLeftSize()) {
			        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
			    // The array is replaced only when it is too small for the declared length and that
			    // length is within 512; above 512 the field is refused, and a larger existing
			    // array is kept as is.
			    if (i_8 > szUrlCC.GetLength(0)) {
			        if (i_8 <= LENGTH_szUrlCC) {
			            szUrlCC = new byte[i_8];
			        }else {
			            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
			    }
				
	            // A length of 0 cannot hold the terminator that every packed string carries, so it
	            // is refused.
	            if (1 > i_8) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

			    iRet = srcBuf.readCString(ref szUrlCC, (int)i_8);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    // The last declared byte must be the terminator written by pack; for example a
			    // prefix of 4 followed by "abcd" fails here.
			    if (szUrlCC[i_8 - 1] != 0) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			    }

			    // An earlier zero would make the stored length disagree with the prefix: "ab\0\0"
			    // under length 4 gives 2+1=3, so it fails, while "abc\0" gives 4 and is accepted.
			    int iStrlen_15 = TdrTypeUtil.cstrlen(szUrlCC)+1;
				
	            if (i_8 != iStrlen_15) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	           }
	        }
			
	        {  // szUrlWS is cstrvar, correspond to version Base
			    UInt32 i_13 = 0;
			    iRet = srcBuf.readUInt32(ref i_13);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    if (i_13 > srcBuf.getLeftSize()) {
			        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
			    if (i_13 > szUrlWS.GetLength(0)) {
			        if (i_13 <= LENGTH_szUrlWS) {
			            szUrlWS = new byte[i_13];
			        }else {
			            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
			    }
				
	            if (1 > i_13) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

			    iRet = srcBuf.readCString(ref szUrlWS, (int)i_13);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    if (szUrlWS[i_13 - 1] != 0) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			    }

			    int iStrlen_16 = TdrTypeUtil.cstrlen(szUrlWS)+1;
				
	            if (i_13 != iStrlen_16) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	           }
	        }
	


			return iRet;
		}
		
		/// <summary>
		/// Same checks as the unpack wrapper, but the buffer is read in the fixed-width load form;
		/// usedSize is set whether or not it succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads the fixed-width form: each string takes exactly its full capacity of 512 bytes
		/// with no length prefix, so a record is 1024 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {

			// Endian handling is turned off on the shared read buffer before any read, so later
			// reads through the same buffer are affected as well.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // szUrlCC is cstrvar, correspond to version Base
			    // The whole 512-byte block is read whatever string it holds; an array shorter than
			    // that, possible because the field is public, is replaced first.
			    int i_10 = (int)LENGTH_szUrlCC;
			    if (szUrlCC.GetLength(0) < i_10) {
			        szUrlCC = new byte[LENGTH_szUrlCC];
			    }
			    iRet = srcBuf.readCString(ref szUrlCC, i_10);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // szUrlWS is cstrvar, correspond to version Base
			    int i_15 = (int)LENGTH_szUrlWS;
			    if (szUrlWS.GetLength(0) < i_15) {
			        szUrlWS = new byte[LENGTH_szUrlWS];
			    }
			    iRet = srcBuf.readCString(ref szUrlWS, i_15);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
	


			return iRet;
		}
		
		/// <summary>
		/// The string receives whatever text was produced, even when an error stopped the output
		/// partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet =  visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Writes each string field under its bracketed label at the given indent and separator, in
		/// declared order, and stops at the first print that fails.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrlCC]", szUrlCC))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrlWS]", szUrlWS))) {
			    return iRet;
			}
			


			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		
		/// <summary>
		/// Checks size against the array and then delegates, so the result is that of the overload
		/// below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref uint sizeInfo) {

			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports that no size information is set, and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo) {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

	/// <summary>
	/// Holds two Int32 values followed by a name string capped at 48 bytes including its
	/// terminator; the pack form is 4+4 bytes, then a 4-byte length, the name and a zero.
	/// </summary>
	public class BRRadioRec : IPackable, IUnpackable, tsf4g_csharp_interface {
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
        public Int32 iStartTime;
        public Int32 iEndTime;
        public byte[] szRadioName;
        public static readonly UInt32 LENGTH_szRadioName = 48;
		
		public BRRadioRec() {
	        szRadioName = new byte[48];
		}

		/// <summary>
		/// Has no fields to reset and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		/// <summary>
		/// Writes iStartTime, iEndTime, then the name with a back-patched length; for example the
		/// name "ab" gives 8+4+2+1, which is 15 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iStartTime is tintvar, correspond to version Base
			    iRet = destBuf.writeInt32(iStartTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iEndTime is tintvar, correspond to version Base
			    iRet = destBuf.writeInt32(iEndTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // szRadioName is cstrvar, correspond to version Base

			    int save_iUsedc_12 = destBuf.getUsedSize();
			    iRet = destBuf.reserve(4);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			    int save_iUsedc_11 = destBuf.getUsedSize();
			    int iStrlen_13 = TdrTypeUtil.cstrlen(szRadioName);
			    // The name has a limit of 47 content bytes; at 48 or more the field is refused,
			    // after the two Int32 values were already written.
			    if (iStrlen_13 >= (int)LENGTH_szRadioName) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }
			    iRet = destBuf.writeCString(szRadioName, iStrlen_13);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    iRet = destBuf.writeUInt8(0);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

	         	int iCount_12 = destBuf.getUsedSize() - save_iUsedc_11;
			    iRet = destBuf.writeUInt32((uint)iCount_12, save_iUsedc_12);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
	        }
	


			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads the two Int32 values directly into the fields, then the name under the same
		/// prefix, terminator and embedded-zero checks as pack's form requires.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iStartTime is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iStartTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iEndTime is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iEndTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // szRadioName is cstrvar, correspond to version Base
			    UInt32 i_11 = 0;
			    iRet = srcBuf.readUInt32(ref i_11);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    // Refuses a prefix larger than the bytes left, then one above 48, before reading
			    // the name.
			    if (i_11 > srcBuf.getLeftSize()) {
			        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
			    if (i_11 > szRadioName.GetLength(0)) {
			        if (i_11 <= LENGTH_szRadioName) {
			            szRadioName = new byte[i_11];
			        }else {
			            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
			    }
				
	            if (1 > i_11) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	            }

			    iRet = srcBuf.readCString(ref szRadioName, (int)i_11);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }

			    // A zero must close the declared name bytes, and no zero may appear earlier, or
			    // the prefix and the string length conflict.
			    if (szRadioName[i_11 - 1] != 0) {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			    }

			    int iStrlen_14 = TdrTypeUtil.cstrlen(szRadioName)+1;
				
	            if (i_11 != iStrlen_14) {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	           }
	        }
	


			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Fixed-width form: two Int32 values followed by a full 48-byte name block, 56 bytes in
		/// all, read with endian handling off.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {

			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iStartTime is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iStartTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iEndTime is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iEndTime);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // szRadioName is cstrvar, correspond to version Base
			    // Always consumes 48 bytes for the name, whatever zero byte lies inside it.
			    int i_13 = (int)LENGTH_szRadioName;
			    if (szRadioName.GetLength(0) < i_13) {
			        szRadioName = new byte[LENGTH_szRadioName];
			    }
			    iRet = srcBuf.readCString(ref szRadioName, i_13);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
	


			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet =  visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints both Int32 values as decimal numbers, then the name as a string, each under its
		/// bracketed label.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRadioName]", szRadioName))) {
			    return iRet;
			}
			


			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref uint sizeInfo) {

			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports that no size information is set, and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo) {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};

	/// <summary>
	/// Fixed-size record of four fields with no strings, so pack, unpack and load all walk the same
	/// 10-byte layout: 4-byte iItemNO, 1-byte bColor, 1-byte iPrefix, 4-byte iCount.
	/// </summary>
	public class PWorldItemInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
        public Int32 iItemNO;
        public byte bColor;
        public byte iPrefix;
        public Int32 iCount;
		
		/// <summary>
		/// Every field starts at zero, and there are no arrays to allocate.
		/// </summary>
		public PWorldItemInfo() {
		}

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		/// <summary>
		/// Writes the four fields in declared order; a write failure partway leaves the earlier
		/// fields in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iItemNO is tintvar, correspond to version Base
			    iRet = destBuf.writeInt32(iItemNO);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // bColor is tintvar, correspond to version Base
			    // Both byte fields go out as single unsigned bytes, so values 0 to 255 fit without
			    // any conversion.
			    iRet = destBuf.writeUInt8(bColor);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iPrefix is tintvar, correspond to version Base
			    iRet = destBuf.writeUInt8(iPrefix);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iCount is tintvar, correspond to version Base
			    iRet = destBuf.writeInt32(iCount);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			


			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads the same 10-byte layout back in declared order; on error the fields read so far
		/// are already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iItemNO is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iItemNO);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // bColor is tintvar, correspond to version Base
			    iRet = srcBuf.readUInt8(ref bColor);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iPrefix is tintvar, correspond to version Base
			    iRet = srcBuf.readUInt8(ref iPrefix);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iCount is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iCount);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			


			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Reads the same fields as unpack, the only difference being that endian handling is
		/// switched off first.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {

			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (cutVer > CURRVERSION)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
	        {  // iItemNO is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iItemNO);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // bColor is tintvar, correspond to version Base
			    iRet = srcBuf.readUInt8(ref bColor);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iPrefix is tintvar, correspond to version Base
			    iRet = srcBuf.readUInt8(ref iPrefix);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			
	        {  // iCount is tintvar, correspond to version Base
			    iRet = srcBuf.readInt32(ref iCount);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			        return iRet;
			    }
			}
			


			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet =  visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints all four fields as decimal numbers under bracketed labels, the byte fields
		/// included.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemNO]", "{0:d}", iItemNO))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrefix]", "{0:d}", iPrefix))) {
			    return iRet;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount))) {
			    return iRet;
			}
			


			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref uint sizeInfo) {

			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports that no size information is set, and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo) {

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	};
}
