/*
 * Holds one applicant family's country byte and two C-style strings, family name and master name,
 * each stored in a byte array of at most 48 bytes. pack writes each string as a 4-byte length slot
 * followed by its characters and a terminating zero. It reserves the slot first and fills in the
 * length afterwards, once the written byte count is known. unpack reverses this, validating each
 * length against the remaining input, the 48-byte limit, and the string's actual terminator
 * position. load reads both strings as fixed 48-byte blocks without a length prefix. Instances are
 * created and driven by the containing list message, which calls pack, unpack, load or visualize
 * once per entry on a shared buffer.
 */
using System;

namespace net
{
    public class FamilyCupApplyFamilyInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	public FamilyCupApplyFamilyInfoForClient() {
    							// Both arrays start at the full 48 bytes, so a fresh instance
    							// holds two empty strings (all-zero bytes).
    							szFamilyName = new byte[48];
    						szMasterName = new byte[48];
    					}

    	public static readonly uint BASEVERSION = 1;
    	public static readonly uint CURRVERSION = 1;
    	/// <summary>
    	/// The LENGTH constants are the array capacities, terminator included, and unpack uses them
    	/// as the upper bound when it grows an array.
    	/// </summary>
    	public static readonly uint LENGTH_szFamilyName = 48;
    	public static readonly uint LENGTH_szMasterName = 48;
        public byte bCountryID;
            public byte[] szFamilyName;
            public byte[] szMasterName;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // The country id is written as a single byte ahead of the two strings.
            iRet = destBuf.writeUInt8((Byte)(this.bCountryID));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    		// The current offset is remembered and 4 bytes are reserved there, so the string's
    		// byte count can be filled in after the string is written.
    		int iPackLenPos_szFamilyName = destBuf.getUsedSize();
    		iRet = destBuf.reserve(sizeof(UInt32));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            // This offset marks where the string's bytes begin. The length later stored is
            // measured from here, so it excludes the 4-byte slot itself.
            int iPackCount_szFamilyName = destBuf.getUsedSize();
    		int iNeedLen_szFamilyName;
    		iNeedLen_szFamilyName = TdrTypeUtil.cstrlen(this.szFamilyName);
    		// At most 47 characters are allowed, leaving room for the terminator within the
    		// 48-byte limit that unpack enforces. A name that fills all 48 bytes with no zero is
    		// rejected here.
    		if( iNeedLen_szFamilyName >= 48 )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		
    		iRet = destBuf.writeCString((byte[])(this.szFamilyName), iNeedLen_szFamilyName);
    		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
            
    		// The terminating zero is written explicitly and counted in the stored length.
    		iRet = destBuf.writeUInt8((byte)(0));
    	    if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
    		    return iRet;
    		}

            // For example, "abc" produces 3 characters plus the zero, so 4 is written into the
            // reserved slot and the field takes 8 bytes in total.
            int iLenCount_szFamilyName = destBuf.getUsedSize() - iPackCount_szFamilyName;
            iRet = destBuf.writeUInt32((UInt32)(iLenCount_szFamilyName), iPackLenPos_szFamilyName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    		// The master name uses the same reserve, write and back-fill sequence, starting at the
    		// offset right after the family name.
    		int iPackLenPos_szMasterName = destBuf.getUsedSize();
    		iRet = destBuf.reserve(sizeof(UInt32));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            int iPackCount_szMasterName = destBuf.getUsedSize();
    		int iNeedLen_szMasterName;
    		iNeedLen_szMasterName = TdrTypeUtil.cstrlen(this.szMasterName);
    		// Same 47-character limit as the family name, for the same 48-byte bound on the
    		// reading side.
    		if( iNeedLen_szMasterName >= 48 )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		
    		iRet = destBuf.writeCString((byte[])(this.szMasterName), iNeedLen_szMasterName);
    		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
            
    		iRet = destBuf.writeUInt8((byte)(0));
    	    if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
    		    return iRet;
    		}

            int iLenCount_szMasterName = destBuf.getUsedSize() - iPackCount_szMasterName;
            iRet = destBuf.writeUInt32((UInt32)(iLenCount_szMasterName), iPackLenPos_szMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
    		
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

    	    // The 4-byte prefix holds the byte count including the terminator, exactly as pack
    	    // stored it.
    	    UInt32 iSzSize_szFamilyName = 0;
    		iRet = srcBuf.readUInt32(ref iSzSize_szFamilyName);
    	    if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
    		   return iRet;
    		}

            // The length is checked against the remaining input before anything is allocated, so a
            // large length in a short message fails with TDR_ERR_SHORT_BUF_FOR_READ.
            if( iSzSize_szFamilyName > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when the incoming string is longer than its current
            // capacity and still within 48 bytes. A length of 49 or more is rejected.
            if ((UInt32)iSzSize_szFamilyName > this.szFamilyName.GetLength(0))
    		{
    		    if ((UInt32)iSzSize_szFamilyName <= FamilyCupApplyFamilyInfoForClient.LENGTH_szFamilyName)
    			{
    			    this.szFamilyName = new byte[iSzSize_szFamilyName];
    			}
    	        else
    			{
    			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}
    		// A length of 0 is rejected because even an empty string carries its terminator, which
    		// gives a minimum of 1.
    		if( 1 > (UInt32)iSzSize_szFamilyName )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    		
       	    iRet = srcBuf.readCString(ref this.szFamilyName, (int)iSzSize_szFamilyName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
    		// The last byte read must be the terminator; otherwise the declared length and the
    		// content disagree.
    		if( this.szFamilyName[(uint)iSzSize_szFamilyName-1] != 0 )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		// The first zero must also be the last byte. For example, a declared length of 4
    		// holding "ab", zero, zero gives cstrlen 2, so 3 and 4 differ and
    		// TDR_ERR_STR_LEN_CONFLICT is returned.
    		int iActLen_szFamilyName = TdrTypeUtil.cstrlen(this.szFamilyName) + 1;
    		if( iActLen_szFamilyName != (UInt32)iSzSize_szFamilyName )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
    		}

    	    // The master name is decoded with the same length, bound and terminator checks as the
    	    // family name.
    	    UInt32 iSzSize_szMasterName = 0;
    		iRet = srcBuf.readUInt32(ref iSzSize_szMasterName);
    	    if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
    		   return iRet;
    		}

            if( iSzSize_szMasterName > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // As with the family name, the array grows only up to LENGTH_szMasterName, and longer
            // declared lengths fail.
            if ((UInt32)iSzSize_szMasterName > this.szMasterName.GetLength(0))
    		{
    		    if ((UInt32)iSzSize_szMasterName <= FamilyCupApplyFamilyInfoForClient.LENGTH_szMasterName)
    			{
    			    this.szMasterName = new byte[iSzSize_szMasterName];
    			}
    	        else
    			{
    			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}
    		if( 1 > (UInt32)iSzSize_szMasterName )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    		
       	    iRet = srcBuf.readCString(ref this.szMasterName, (int)iSzSize_szMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
    		if( this.szMasterName[(uint)iSzSize_szMasterName-1] != 0 )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		// The zero found by cstrlen must sit at the last declared byte, or the read is treated
    		// as a length conflict.
    		int iActLen_szMasterName = TdrTypeUtil.cstrlen(this.szMasterName) + 1;
    		if( iActLen_szMasterName != (UInt32)iSzSize_szMasterName )
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
    		}
    		
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // load reads each name as a fixed 48-byte block with no length prefix and no
            // terminator check. A shorter array is first replaced by a full-size one, so the read
            // always has room for 48 bytes.
            int iLenByCount_szFamilyName = 48;
            if(this.szFamilyName.GetLength(0) < iLenByCount_szFamilyName)
            {
                this.szFamilyName = new byte[(uint)FamilyCupApplyFamilyInfoForClient.LENGTH_szFamilyName];
            }
    	   
           iRet = srcBuf.readCString(ref this.szFamilyName, (int)iLenByCount_szFamilyName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The master name is read the same way, in the next 48 bytes directly after the family
            // name.
            int iLenByCount_szMasterName = 48;
            if(this.szMasterName.GetLength(0) < iLenByCount_szMasterName)
            {
                this.szMasterName = new byte[(uint)FamilyCupApplyFamilyInfoForClient.LENGTH_szMasterName];
            }
    	   
           iRet = srcBuf.readCString(ref this.szMasterName, (int)iLenByCount_szMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		// The country id prints as two hex digits, and the names go through printString below.
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", this.szFamilyName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", this.szMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            return iRet;
        }


        /// <summary>
        /// Validates the array length against size, wraps it in a read buffer, and returns the
        /// buffer overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        /// <summary>
        /// There is no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is
        /// not assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

}
