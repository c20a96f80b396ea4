/*
 * Converts three 32-bit signed fields, iScore, iDeadCount and iStartFollowArmyTm, to and from TDR
 * byte buffers. The public byte-array methods validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads that do the ordered writes and reads. unpack
 * and load read the same layout, and load calls disableEndian on the buffer first. Every method
 * returns a TdrError.ErrorType, and the first failing step ends the call.
 */
using System;
namespace net
{
    public class PlayerFollowArmyData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public PlayerFollowArmyData()
        {
        }
        /// <summary>
        /// The wire order is iScore, then iDeadCount, then iStartFollowArmyTm. pack, unpack, load
        /// and visualize repeat this order, so a change to one must be made in all four.
        /// </summary>
        public int iScore;
        public int iDeadCount;
        public int iStartFollowArmyTm;
        /// <summary>
        /// With both bounds at 1, every cutVer ends the version check as 1, and the layout has no
        /// version-dependent fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns TDR_NO_ERROR and changes nothing, so the three fields remain zero until
        /// assigned.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null array, an empty array, or a size above the array length. For example, an
        /// 8-byte array with size 12 is refused, while size 8 proceeds to packing.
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
            // The out values are written only when packing succeeded. A failed pack leaves the
            // caller's buffer reference and usedSize as they were.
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
            
            // Both 0 and any value above CURRVERSION, such as 5, become CURRVERSION. The too-small
            // branch cannot be reached while BASEVERSION is 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Writes return at the first error. Any field already written stays in destBuf, and
            // later fields are skipped.
            iRet = destBuf.writeInt32(iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iDeadCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iStartFollowArmyTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        /// <summary>
        /// usedSize is assigned after unpack regardless of the result, so after an error it shows
        /// what the read buffer consumed before stopping.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each read stores straight into its field. If iDeadCount fails to read, iScore
            // already holds the new value and the last two fields keep their old values.
            iRet = srcBuf.readInt32(ref iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iDeadCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iStartFollowArmyTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        /// <summary>
        /// Applies the same validation and usedSize behaviour as the unpack wrapper, but delegates
        /// to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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
            // Runs before the version check and is the only step that unpack lacks. The three
            // reads that follow are the same.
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
            
            iRet = srcBuf.readInt32(ref iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iDeadCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iStartFollowArmyTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        /// <summary>
        /// The result string is taken from a new TdrVisualBuf even after a failed field, so it may
        /// be incomplete.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Each field is printed with its bracketed name and decimal format, in the same order
            // as the wire layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iScore]", "{0:d}", iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iDeadCount]", "{0:d}", iDeadCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iStartFollowArmyTm]", "{0:d}", iStartFollowArmyTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        /// <summary>
        /// This overload checks only the length and size before delegating. The delegate always
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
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
        /// There is no size field in this record, so the not-set code is returned and sizeInfo is
        /// left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
