/*
 * Converts one add-friend answer, made of a 64-bit ID, a byte string of at most 48 bytes ending in
 * a zero byte, an int and a signed byte, between object fields and a TDR byte buffer. The byte[]
 * overloads of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and
 * pass it to the buffer overloads, which do the field work. pack and unpack share one layout in
 * which the string is preceded by a 4-byte length. load reads the string as a fixed 48-byte field
 * and turns off endian handling first. Each step returns the first error it meets, so fields read
 * before a failure keep their new values.
 */
namespace net
{
    public class CSAnswerAddFriend : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSAnswerAddFriend()
        {
            // Starting at full capacity means unpack never has to reallocate for a valid string,
            // and load reuses the array as it is.
            this.szTargetRoleName = new byte[48];
        }
        
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cutVer ends up as 1: 0 and anything above
        /// 1 are clamped down, and no uint is below 1 after clamping, so the too-small branch
        /// cannot trigger until BASEVERSION is raised.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Capacity counts the terminating zero, so the string itself can hold at most 47 bytes.
        /// </summary>
        public static readonly uint LENGTH_szTargetRoleName = 48U;
        public ulong ullTargetRoleID;
        public byte[] szTargetRoleName;
        public int iIndex;
        public sbyte chResult;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;


            return terrno;
        }

        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built.
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr = pack( ref destBuf, cutVer);
            if (terr == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are only assigned on success, so after an error the caller's
                // usedSize keeps whatever it held before.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }


        public TdrError.ErrorType pack( ref  TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = destBuf.writeUInt64(this.ullTargetRoleID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // Remembers where the 4-byte length slot starts, so the slot can be filled in once the
            // string has been written.
            int iCurUsedSizeBefore_szTargetRoleName = destBuf.getUsedSize();

            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // Offset where the string bytes begin; the length written later is measured from here.
            int iCurUsedSize_szTargetRoleName = destBuf.getUsedSize();


            // cstrlen counts bytes before the first zero; a count of 48 leaves no room for the
            // terminator, so it is rejected.
            int iActStrlen_szTargetRoleName = TdrTypeUtil.cstrlen(szTargetRoleName);
            if (iActStrlen_szTargetRoleName >= 48)
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(this.szTargetRoleName, iActStrlen_szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The terminator is written explicitly, because writeCString is given only the counted
            // bytes.
            terr = destBuf.writeUInt8( 0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            // For "Tom" the length is 3 bytes plus the terminator, 4, and it is stored at the
            // remembered slot offset, not at the current write position.
            uint uiSizeInfoValue_szTargetRoleName = (uint)(destBuf.getUsedSize() - iCurUsedSize_szTargetRoleName);
            terr = destBuf.writeUInt32(uiSizeInfoValue_szTargetRoleName, iCurUsedSizeBefore_szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            terr = destBuf.writeInt32(this.iIndex);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            terr = destBuf.writeInt8(this.chResult);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }



        public TdrError.ErrorType unpack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }



        public TdrError.ErrorType unpack( ref  TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }





            // The length read here must match what pack stored: string bytes plus the terminator.
            uint uiVarSize_szTargetRoleName = 0U;
            terr = srcBuf.readUInt32(ref uiVarSize_szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            // Refuses a length larger than the bytes left, before anything is copied.
            if ( uiVarSize_szTargetRoleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }



            // The array is replaced only when it is too small, and never beyond 48; a larger
            // declared length fails with STR_LEN_TOO_BIG.
            if ( uiVarSize_szTargetRoleName  > this.szTargetRoleName.GetLength(0))
            {
                if (uiVarSize_szTargetRoleName <= LENGTH_szTargetRoleName)
                {
                    this.szTargetRoleName = new byte[uiVarSize_szTargetRoleName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;                
                }
            }
            // A length of 0 cannot even hold the terminator.
            if (1U > uiVarSize_szTargetRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terr = srcBuf.readCString(ref this.szTargetRoleName, (int)uiVarSize_szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The last byte read must be the terminator.
            if (this.szTargetRoleName[uiVarSize_szTargetRoleName - 1] != 0U)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must also be the last byte: "Tom\0" gives 3+1=4 and matches a length
            // of 4, while "T\0m\0" gives 1+1=2 and is rejected.
            int iActLen_szTargetRoleName = TdrTypeUtil.cstrlen(szTargetRoleName) + 1;
            if (uiVarSize_szTargetRoleName != iActLen_szTargetRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }



            terr = srcBuf.readInt32(ref this.iIndex);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            terr = srcBuf.readInt8(ref this.chResult);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf, uint cutVer )
        {

            srcBuf.disableEndian();

            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }




            // load expects a fixed 48-byte field with no length prefix and no terminator check.
            int iCount_szTargetRoleName = 48;
            if (this.szTargetRoleName.GetLength(0) < iCount_szTargetRoleName)
            {
                this.szTargetRoleName = new byte[(int)LENGTH_szTargetRoleName];
            }
            terr = srcBuf.readCString(ref this.szTargetRoleName, iCount_szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            terr = srcBuf.readInt32(ref this.iIndex);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            terr = srcBuf.readInt8(ref this.chResult);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = this.visualize( ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return terr;
        }

        public TdrError.ErrorType visualize( ref  TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", this.ullTargetRoleID);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


                
            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetRoleName]", szTargetRoleName);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", this.iIndex);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // chResult is shown as two hex digits after 0x; the other numbers are shown as
            // decimals.
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", this.chResult);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            return terr;
        }



        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same bounds check as the other wrappers; the result depends only on the overload
            // below.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }


        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            // No size field is defined for this type, so this always returns
            // HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
}
