/*
 * Moves a five-field response between memory and TDR buffers: iRes, iBuildingType, iBuildingLevel
 * and iCityID as Int32 values, then ullRoleID as a UInt64. Byte-array methods check the array and
 * wrap it, and the wrapper overloads do the field work. pack, unpack and load share one fixed
 * field sequence, and each stops at the first failing call, so a partial read leaves earlier
 * fields updated and later ones untouched. load also calls disableEndian on the reader first.
 * visualize prints the same sequence as labelled decimal lines.
 */
using System;


namespace net
{
    public class CSResSgzBuildingUpgrade : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Position on the wire is fixed by the order of calls in pack, unpack and load: iRes,
        /// iBuildingType, iBuildingLevel, iCityID, then ullRoleID.
        /// </summary>
        public int iRes;
        public int iBuildingType;
        public int iBuildingLevel;
        public int iCityID;
        /// <summary>
        /// The only 64-bit field, and the last in the sequence; it uses writeUInt64/readUInt64
        /// while the four fields before it use the Int32 calls.
        /// </summary>
        public System.UInt64 ullRoleID;
        
        public CSResSgzBuildingUpgrade ()
        {
        }
        /// <summary>
        /// Both equal 1, so there is a single accepted version and no field depends on cutVer.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success without touching any of the five fields.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, 
                    int size, ref int usedSize, uint cutVer)
        {
            // The array must be non-null, non-empty and at least size elements long; otherwise
            // TDR_ERR_INVALID_BUFFER_PARAMETER is returned.
            if(buffer == null ||buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are written back only when every field was packed; any failure
            // leaves usedSize unchanged.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize =  destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or any value above 1 becomes 1; for example, 4 becomes 1, which passes the
            // BASEVERSION test.
            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            iRet = destBuf.writeInt32(this.iRes);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The five writes run one after another; if, say, this third write fails, iRes and
            // iBuildingType are already in destBuf and the error is returned.
            iRet = destBuf.writeInt32(this.iBuildingLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt64(this.ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer,
                                         int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is assigned here whether unpack succeeded or not.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            iRet = srcBuf.readInt32(ref this.iRes);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // If this read fails, iRes and iBuildingType hold the decoded values while
            // iBuildingLevel, iCityID and ullRoleID keep their old ones.
            iRet = srcBuf.readInt32(ref this.iBuildingLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The UInt64 is read last, matching its write position in pack.
            iRet = srcBuf.readUInt64(ref this.ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer,
                                    int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            
            // Applied before the version check; apart from this call, load runs the same reads as
            // unpack.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            iRet = srcBuf.readInt32(ref this.iRes);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iBuildingLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref this.ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives destBuf's text even if visualize stopped early, so it may list only
            // some of the five fields.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRes]", "{0:d}",this.iRes);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBuildingType]", "{0:d}",this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Every value uses {0:d}, so a building level of 10 prints as 10, and ullRoleID prints
            // across the full unsigned 64-bit range.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBuildingLevel]", "{0:d}",this.iBuildingLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]", "{0:d}",this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullRoleID]", "{0:d}",this.ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Performs the same array checks as pack before handing a temporary reader to the
            // overload below.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tempBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(tempBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
