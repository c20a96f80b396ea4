/*
 * Converts a record made of an unsigned iExpireTime, a 16-bit iTickID and a nested PlayerTickNode
 * to and from TDR byte buffers. The two scalars go through the write or read buffer directly. The
 * node is then given the same buffer along with iTickID widened to long, so iTickID must be
 * handled before the node on every path. The byte-array overloads validate and wrap the array, and
 * load differs from unpack by calling disableEndian first and by using the node's load. visualize
 * prints the scalars, a header for the node, and then the node one indent level deeper.
 */
using System;
namespace net
{
    public class PlayerTickData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public PlayerTickData()
        {
            // The node is created here so that pack, unpack, load and visualize can call into it
            // right away. If the field is replaced with null, those calls throw a
            // NullReferenceException.
            stPlayerTickNode = new PlayerTickNode();
        }
        /// <summary>
        /// iExpireTime is unsigned and is written and read as a 32-bit unsigned value.
        /// </summary>
        public uint iExpireTime;
        /// <summary>
        /// iTickID is also passed as the count argument to every stPlayerTickNode call, so its
        /// value ranges from 0 to 65535.
        /// </summary>
        public ushort iTickID;
        public PlayerTickNode stPlayerTickNode;
        /// <summary>
        /// Both version bounds are 1, so every cutVer ends its version check as 1 before being
        /// passed on to the node.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does not touch stPlayerTickNode, which the constructor has already created, and always
        /// reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null array, an empty array, or a size above the array length before any write
        /// buffer is created.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize are updated only when the whole record, node
            // included, packed without error.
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
            
            // cutVer 0 or anything above CURRVERSION becomes CURRVERSION, and that adjusted value
            // is what the node receives.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The scalars are written first, in the order iExpireTime then iTickID, and a failure
            // skips the node entirely.
            iRet = destBuf.writeUInt32(iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16(iTickID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            {
                // The in-memory iTickID is widened to long and passed as the node's count. For
                // example, iTickID 12 passes 12 to stPlayerTickNode.pack.
                long iCount = (long)(iTickID);
                
                iRet = stPlayerTickNode.pack(iCount, ref destBuf, cutVer);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }                                
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is set after unpacking whether or not it succeeded, so after an error it
            // covers the partial read.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt32(ref iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // iTickID must be read before the node, because the value just read becomes the node's
            // count. Reading the node first would pass the previous contents of this object.
            iRet = srcBuf.readUInt16(ref iTickID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            {
                long iCount = (long)(iTickID);
                
                iRet = stPlayerTickNode.unpack(iCount, ref srcBuf, cutVer);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }                                
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Applies the same validation and usedSize handling as the unpack wrapper, but takes
            // the load path.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            
        {
            // Runs before the version check, so it is applied to srcBuf even if the call returns
            // early.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt32(ref iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref iTickID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            {
                long iCount = (long)(iTickID);
                
                // On this path the node is read with its load method rather than unpack, and
                // receives the same count taken from iTickID.
                iRet = stPlayerTickNode.load(iCount, ref srcBuf, cutVer);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }                                
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string comes from a fresh TdrVisualBuf and is assigned back even when printing
            // stops early.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iExpireTime]", "{0:d}", iExpireTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iTickID]", "{0:d}", iTickID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // A bracketed header line for the nested node is printed before the node's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[stPlayerTickNode]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            {
                long iCount = (long)(iTickID);
                
                // A negative indent is passed through unchanged; otherwise the node is printed one
                // level deeper. For example, indent 2 becomes 3, while -1 stays -1.
                if (0 > indent)
                {
                    iRet = stPlayerTickNode.visualize(iCount, ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stPlayerTickNode.visualize(iCount, ref destBuf, indent + 1, separator);
                }
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }                                
            return iRet;
        }
        
        /// <summary>
        /// After the length checks, the result is always either the invalid-buffer code or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo stays unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// This record defines no size field, so the not-set code is returned regardless of the
        /// buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
