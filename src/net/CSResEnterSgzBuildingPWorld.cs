/*
 * Carries a two-field response, a result code iRes followed by iCityID, through TDR serialization
 * and text formatting. The byte-array overloads of pack, unpack, load and getSizeInfo validate the
 * array, wrap it, and forward to the overloads that act on TdrWriteBuf or TdrReadBuf. Those
 * overloads normalize cutVer to 1, then process iRes before iCityID, returning as soon as a call
 * reports anything other than TDR_NO_ERROR. load also calls disableEndian on the reader before the
 * version check.
 */
namespace net
{
    public class CSResEnterSgzBuildingPWorld : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read first, ahead of iCityID; any peer decoding this message must expect
        /// that order.
        /// </summary>
        public int iRes;
        public int iCityID;
        
        public CSResEnterSgzBuildingPWorld ()
        {
        }
        /// <summary>
        /// A single version, 1, is both the lowest and the current one.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// A no-op that reports success; iRes and iCityID are not reset.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, 
                    int size, ref int usedSize, uint cutVer)
        {
            // Null, zero-length, or a size greater than the array length returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any writing.
            if(buffer == null ||buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // Only a successful pack hands back buffer and usedSize; otherwise the caller's values
            // stay as they were.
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

            // For example, a cutVer of 0 or 2 is replaced with 1, which then satisfies the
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
            
            // If this write fails, iRes is already in destBuf but the error is still returned.
            iRet = destBuf.writeInt32(this.iCityID);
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
            
            // The reader's used size is reported even when unpack fails partway.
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
            
            // A failure here leaves iRes already updated from the buffer and iCityID unchanged.
            iRet = srcBuf.readInt32(ref this.iCityID);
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
            
            // Called on every load, including ones that then fail the version check.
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
            
            iRet = srcBuf.readInt32(ref this.iCityID);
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
            // buffer is assigned from destBuf even after an error, so it may contain only the iRes
            // line.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with its bracketed name and {0:d}, so an iRes of -3 prints as
            // -3.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRes]", "{0:d}",this.iRes);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]", "{0:d}",this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Uses the same validation as pack, then forwards a temporary reader to the overload
            // below.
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
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not assign sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
