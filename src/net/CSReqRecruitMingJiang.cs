/*
 * Converts a two-field message (iCityID, iRecruitType) between its in-memory form and TDR byte
 * buffers, and prints it field by field. The byte-array methods validate the array, wrap it in a
 * reader or writer, and delegate to the overloads that work on that wrapper. pack writes both
 * fields in declaration order, and unpack and load read them back in that same order; load
 * additionally calls disableEndian on the reader first. Every step returns its first non-success
 * TdrError code at once, skipping the remaining fields.
 */
namespace net
{
    public class CSReqRecruitMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Wire order is iCityID then iRecruitType; pack, unpack, load and visualize all follow it.
        /// </summary>
        public int iCityID;
        public int iRecruitType;
        
        public CSReqRecruitMingJiang ()
        {
        }
        /// <summary>
        /// With BASEVERSION equal to CURRVERSION at 1, this message has a single accepted version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialization; both fields keep their current values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, 
                    int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array, or a size above the array length yields
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if(buffer == null ||buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // On success, buffer is replaced by the writer's getBeginPtr result and usedSize
                // by its getUsedSize value; neither changes on failure.
                buffer = destBuf.getBeginPtr();
                usedSize =  destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Any cutVer of 0 or greater than 1 is forced to 1; for example, 3 becomes 1 and
            // passes the BASEVERSION check.
            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            iRet = destBuf.writeInt32(this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // If this second write fails, iCityID has already gone into destBuf, but the error is
            // still returned and the byte-array wrapper leaves usedSize unset.
            iRet = destBuf.writeInt32(this.iRecruitType);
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
            
            // usedSize comes from the reader even on failure.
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

            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A failure here leaves iCityID already overwritten from the buffer while iRecruitType
            // keeps its old value.
            iRet = srcBuf.readInt32(ref this.iRecruitType);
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
            
            // The call on the reader is made before cutVer is checked, so it is in effect even if
            // the method then returns TDR_ERR_CUTVER_TOO_SMALL.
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

            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iRecruitType);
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
            // The string is filled from destBuf regardless of iRet, so after an error it contains
            // only the fields printed before the failure.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]", "{0:d}",this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Printed only if the iCityID line succeeded; each value is formatted with {0:d}, so
            // 12 prints as 12.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRecruitType]", "{0:d}",this.iRecruitType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array checks match pack's; the temporary reader is handed to the overload below,
            // whose result is returned.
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
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo and srcBuf
            // untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
