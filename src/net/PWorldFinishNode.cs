/*
 * Holds one uint identifier and two int time values, copies them to and from a binary stream in a
 * fixed order, and prints them as text. The byte-array overloads validate the array and size, wrap
 * it in a read or write buffer, and delegate to the buffer overloads. Those overloads handle the
 * three fields in declaration order and return the first error. unpack and load read the same
 * sequence, but load first calls disableEndian on the buffer.
 */
namespace net
{
    public class PWorldFinishNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read with the unsigned 32-bit calls, while both time fields use the signed
        /// ones. Changing the call on only one side would misread every field after it.
        /// </summary>
        public uint dwPWorldID;
        /// <summary>
        /// Both times are plain int values. Nothing here checks how iFirstFinishTm relates to
        /// iLastFinishTm.
        /// </summary>
        public int iLastFinishTm;
        public int iFirstFinishTm;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region IAtomType implement
        /// <summary>
        /// Leaves all three fields as they are, which is zero for a new object, and always reports
        /// success.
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
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is created. On success buffer and usedSize are refreshed from destBuf;
            // on error they stay as they were.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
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

            // cutVer 0, or any value above 1, becomes 1, so passing 0 behaves the same as passing
            // 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // dwPWorldID
            iRet = destBuf.writeUInt32(this.dwPWorldID);
            // dwPWorldID is written first, then iLastFinishTm, then iFirstFinishTm. unpack and
            // load must keep this order.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iLastFinishTm
            iRet = destBuf.writeInt32(this.iLastFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iFirstFinishTm
            iRet = destBuf.writeInt32(this.iFirstFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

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
            // usedSize is reported even when unpack fails, so check the return code first.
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

            // dwPWorldID
            iRet = srcBuf.readUInt32(ref this.dwPWorldID);
            // Each read stores straight into its field through ref. A failure partway leaves the
            // earlier fields updated and the later ones unchanged.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iLastFinishTm
            iRet = srcBuf.readInt32(ref this.iLastFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iFirstFinishTm
            iRet = srcBuf.readInt32(ref this.iFirstFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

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
        	// Called before the version check. The rest of load mirrors unpack, read for read.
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


            // dwPWorldID
            iRet = srcBuf.readUInt32(ref this.dwPWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // iLastFinishTm
            iRet = srcBuf.readInt32(ref this.iLastFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // iFirstFinishTm
            iRet = srcBuf.readInt32(ref this.iFirstFinishTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }    
        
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

            // 打印dwPWorldID
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPWorldID]", 
                                            "{0:d}", new object[]{ this.dwPWorldID});
            // All three fields print at the caller's indent with no nesting, because this type has
            // no child records.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 打印iLastFinishTm
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastFinishTm]", 
                                            "{0:d}", new object[]{ this.iLastFinishTm});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 打印iFirstFinishTm
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstFinishTm]", 
                                            "{0:d}", new object[]{ this.iFirstFinishTm});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }        
        
        /// <summary>
        /// Guards only against an empty array or a size larger than the array, then returns the
        /// overload below's result.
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

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed
        /// it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }        
        
        #endregion
    }
}
