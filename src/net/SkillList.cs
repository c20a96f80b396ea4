/*
 * Holds a count iSpellNum and up to 100 UInt32 spell IDs, and serializes them for the message
 * classes that embed it. pack and unpack use a variable layout: a 16-bit count, then exactly that
 * many four-byte IDs. load uses a fixed layout that always reads 100 IDs after the count.
 * visualize prints the count and then the first iSpellNum IDs on one line. Each byte[] overload
 * validates the array and forwards to its buffer-object overload.
 */
using System;

namespace net
{
    public class SkillList : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public SkillList() {
            // The array starts at the maximum of 100 slots, so unpack never needs to reallocate it
            // for any count that passes the 0 to 100 check.
            astSpellID = new uint[100];
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// iSpellNum is the number of leading astSpellID slots that are meaningful. pack, unpack
        /// and visualize accept only values from 0 to 100.
        /// </summary>
        public short iSpellNum;
        /// <summary>
        /// Slots at or beyond iSpellNum are not written by pack and keep stale values after unpack.
        /// </summary>
        public UInt32[] astSpellID;

        /// <summary>
        /// Returns TDR_NO_ERROR without clearing iSpellNum or the array.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }


        public TdrError.ErrorType pack( ref byte[] buffer, int size, 
                                        ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // usedSize reports the count bytes plus four per packed ID; for 3 IDs, 2 + 12 = 14
            // bytes.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both cutVer 0 and any value above 1 become CURRVERSION.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt16(iSpellNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            // A negative count returns TDR_ERR_MINUS_REFER_VALUE, and a count above 100 returns
            // TDR_ERR_REFER_SURPASS_COUNT.
            if ( 0 > iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            if ( 100 < iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            // If astSpellID was replaced by an array shorter than iSpellNum, pack returns
            // TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past its end.
            if (astSpellID.Length < iSpellNum ) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first iSpellNum IDs are written, so 0 produces a count with no IDs after
            // it.
            for (int i = 0; i < iSpellNum; i++ ) {
                iRet = destBuf.writeUInt32(astSpellID[i]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
                    
            }

            return iRet;
        }

        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                            ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            
            // Assigned regardless of iRet, so a truncated input still reports how many bytes were
            // read.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            
            // The count is stored into iSpellNum before it is range-checked, so a rejected value
            // stays in the field after the error return.
            iRet = srcBuf.readInt16(ref iSpellNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            if ( 0 > iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            if ( 100 < iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            // The array is grown to exactly iSpellNum only if it had been replaced by a shorter
            // one; a larger array is kept as is.
            if (astSpellID.Length < iSpellNum ) {
                astSpellID = new UInt32[iSpellNum];
            }

            // An error partway through leaves the IDs before it updated and later slots unchanged.
            for (int i = 0; i < iSpellNum; i++ ) {
                iRet = srcBuf.readUInt32(ref astSpellID[i]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
                    
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            
            // Unlike unpack, load does not range-check the count it reads.
            iRet = srcBuf.readInt16(ref iSpellNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            // A replaced array shorter than 100 is reallocated to 100 so every fixed slot can be
            // filled.
            if (astSpellID.Length < 100 ) {
                astSpellID = new UInt32[100];
            }

            // All 100 slots are read whatever iSpellNum says, so load consumes 2 + 100 × 4 = 402
            // bytes.
            for (int i = 0; i < 100; i++ ) {
                iRet = srcBuf.readUInt32(ref astSpellID[i]);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
                    
            }

            return iRet;
        }


        public TdrError.ErrorType visualize( ref string buffer, 
                                             int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                            int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[iSpellNum]", "{0:d}", new object[]{this.iSpellNum});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }



            // The same 0 to 100 checks as pack run here after the count line has already been
            // printed.
            if ( 0 > iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            
            if ( 100 < iSpellNum ) {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            
            // printArray receives iSpellNum; the IDs are then appended one by one by the loop
            // below.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[astSpellID]", iSpellNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            // Each ID is preceded by a space. For iSpellNum 2 with IDs 7 and 9, this appends " 7
            // 9" and then the separator character.
            for (int i = 0; i < iSpellNum; i++ ) {
                iRet = destBuf.sprintf(" {0:d}", new object[]{this.astSpellID[i]});
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", new object[]{separator});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            // No size-information field is defined, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            
        }
    }
}
