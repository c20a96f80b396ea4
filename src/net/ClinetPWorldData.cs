/*
 * Holds four byte-sized flag fields, writes them to and reads them from a binary stream, and
 * prints them as readable text. The byte-array overloads of pack, unpack and load check the array
 * and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads.
 * Those overloads handle the four fields in declaration order and return the first error code they
 * meet. Because unpack and load read in the same order that pack writes, the field order must
 * change on all three paths together, or values land in the wrong fields. visualize walks the same
 * fields into a TdrVisualBuf.
 */
namespace net
{
    public class ClinetPWorldData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Each flag is a whole byte, so any value from 0 to 255 is carried through pack and
        /// unpack. Nothing here limits it to 0 or 1.
        /// </summary>
        public byte bGetClientWarPWorldAward;
        public byte bHasEnterClientWarPWorld;
        public byte bGetClientBorderPWorldAward;
        public byte bHasEnterClientBorderPWorld;

        /// <summary>
        /// Both versions are 1, so every cutVer that reaches the field code of pack, unpack or load
        /// ends up as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region IAtomType implement
        /// <summary>
        /// Sets no fields and always reports success. The flags keep whatever values they already
        /// hold, which is zero for a new object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        // cutver 裁剪版本
        // buffer 二进制流
        // size 二进制流大小
        // usedSize  真实大小
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. A smaller size is
            // allowed and is passed to TdrWriteBuf as given.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are written back only on success, so after any error the
            // caller's usedSize keeps its previous value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the cut version so that 0 and anything above CURRVERSION become
            // CURRVERSION. For example, 0 becomes 1 and 7 becomes 1, and only then is the result
            // compared with BASEVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // bGetClientWarPWorldAward
            iRet = destBuf.writeUInt8(this.bGetClientWarPWorldAward);
            // Each write result is checked before the next field. A failure returns that error
            // unchanged, and the later fields are not written.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bHasEnterClientWarPWorld
            iRet = destBuf.writeUInt8(this.bHasEnterClientWarPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bGetClientBorderPWorldAward
            iRet = destBuf.writeUInt8(this.bGetClientBorderPWorldAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bHasEnterClientBorderPWorld
            iRet = destBuf.writeUInt8(this.bHasEnterClientBorderPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iRet is TDR_NO_ERROR here, because every failure has already returned early.
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        	{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is copied from srcBuf whether unpack succeeded or not, so
            // callers must check the returned code before relying on it.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // bGetClientWarPWorldAward
            iRet = srcBuf.readUInt8(ref this.bGetClientWarPWorldAward);
            // Reads the fields in exactly the order pack writes them. Reordering only one side
            // shifts every later field by one.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bHasEnterClientWarPWorld
            iRet = srcBuf.readUInt8(ref this.bHasEnterClientWarPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bGetClientBorderPWorldAward
            iRet = srcBuf.readUInt8(ref this.bGetClientBorderPWorldAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bHasEnterClientBorderPWorld
            iRet = srcBuf.readUInt8(ref this.bHasEnterClientBorderPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Uses the same argument checks and usedSize handling as the unpack wrapper but goes
        /// through the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        	{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	// This call, made before the version check, is the only difference from unpack. srcBuf
        	// is passed by ref, so whatever disableEndian changes stays with the caller's buffer
        	// even if load then fails.
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // bGetClientWarPWorldAward
            iRet = srcBuf.readUInt8(ref this.bGetClientWarPWorldAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bHasEnterClientWarPWorld
            iRet = srcBuf.readUInt8(ref this.bHasEnterClientWarPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bGetClientBorderPWorldAward
            iRet = srcBuf.readUInt8(ref this.bGetClientBorderPWorldAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bHasEnterClientBorderPWorld
            iRet = srcBuf.readUInt8(ref this.bHasEnterClientBorderPWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }    
        
        /// <summary>
        /// Starts from a fresh TdrVisualBuf on each call. buffer is assigned whatever text was
        /// produced, whether or not an error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 打印bGetClientWarPWorldAward
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGetClientWarPWorldAward]", 
                                            "{0:d}", new object[]{ this.bGetClientWarPWorldAward});
            // Each field is printed at the same indent with its bracketed name and the {0:d}
            // decimal format. A failed print stops the dump at that field.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 打印bHasEnterClientWarPWorld
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasEnterClientWarPWorld]", 
                                            "{0:d}", new object[]{ this.bHasEnterClientWarPWorld});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 打印bGetClientBorderPWorldAward
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGetClientBorderPWorldAward]", 
                                            "{0:d}", new object[]{ this.bGetClientBorderPWorldAward});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 打印bHasEnterClientBorderPWorld
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasEnterClientBorderPWorld]", 
                                            "{0:d}", new object[]{ this.bHasEnterClientBorderPWorld});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }        
        
        /// <summary>
        /// Checks only that the array is non-empty and that size fits, then returns the delegate's
        /// result unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet; 
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was, so
            // neither getSizeInfo overload yields a size for this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }        
        
        #endregion
    }
}
