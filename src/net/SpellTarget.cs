/*
 * Serializes one skill target: a 32-bit unImpactID, a one-byte bPosintionInfoExist flag and an
 * optional XGPosition. pack, unpack and visualize include the position only when the flag equals
 * 1, so the record's length depends on that byte; load always reads the position. RequestDoSkill
 * keeps these in its unImpactTarget array and calls their buffer overloads with its own read or
 * write buffer, so each target continues where the previous one ended.
 */
using System;
using System.IO.Compression;

namespace net
{
    public class SpellTarget: IPackable, IUnpackable , tsf4g_csharp_interface 
    {
        /// <summary>
        /// The position object is created up front so unpack and load can fill it in place; neither
        /// allocates a new one.
        /// </summary>
        public SpellTarget ()
        {
            nTargetPosition = new XGPosition ();
        }

        /// <summary>
        /// With both versions at 1, the cutVer passed to the nested XGPosition call is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond its
        /// length; buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr ();
                usedSize = destBuf.getUsedSize ();
            }

            return iRet;
        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeUInt32 (this.unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // The flag is written as given, so a value such as 2 is stored even though only 1
            // causes a position to follow.
            iRet = destBuf.writeUInt8 (this.bPosintionInfoExist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            // Only the exact value 1 appends the position; 0, 2 or any other byte leaves the
            // record as just the ID and the flag.
            if (this.bPosintionInfoExist == 1) {
                iRet = this.nTargetPosition.pack (ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            
            }
        

            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = srcBuf.readUInt8 (ref this.bPosintionInfoExist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            // Mirrors pack. When the flag is not 1 the position is left untouched and keeps any
            // value from an earlier call, so readers must check the flag before using
            // nTargetPosition.
            if (this.bPosintionInfoExist == 1) {

                iRet = this.nTargetPosition.unpack (ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            
            }

        

            return iRet;
        }

        public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the caller's buffer before the version check.
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = srcBuf.readUInt8 (ref this.bPosintionInfoExist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // Unlike unpack, load reads the position whatever the flag holds, so a target loaded
            // with flag 0 still consumes a full position and overwrites nTargetPosition.
            iRet = this.nTargetPosition.load (ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            return iRet;
        }

        /// <summary>
        /// A fresh TdrVisualBuf is built per call, and buffer is assigned even if printing failed
        /// partway.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();

            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unImpactID]", "{0:d}", unImpactID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[bPosintionInfoExist]", "{0:d}", bPosintionInfoExist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        
            // The position is shown only when the flag is exactly 1, matching pack and unpack but
            // not load, which fills it in every case.
            if (this.bPosintionInfoExist == 1) {

                iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
                		"[nTargetPosition]", true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }

                // A negative indent is passed through unchanged; otherwise the position's fields
                // print one level deeper, e.g. at 4 when indent is 3.
                if (0 > indent) {
                    iRet = this.nTargetPosition.visualize (ref destBuf, indent, separator);
                } else {
                    iRet = this.nTargetPosition.visualize (ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            
            }
        

            return iRet;
        }

        // retrieve size info from buffer(given by param size) 
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The wrapper reaches an overload that always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
            // so sizeInfo is never set.
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

            return iRet;
        }

        // retrieve size info from srcBuf
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        public uint unImpactID;   ///< 旧的逻辑里面id的类型是DWORD 
        /// <summary>
        /// Compared only against 1; pack, unpack and visualize treat every other value as no
        /// position.
        /// </summary>
        public Byte bPosintionInfoExist;
        /// <summary>
        /// Non-null after construction; its contents are meaningful only when bPosintionInfoExist
        /// is 1, except after load, which always fills it.
        /// </summary>
        public XGPosition nTargetPosition;
    }
}
