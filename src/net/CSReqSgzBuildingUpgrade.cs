/*
 * Encodes and decodes a three-field message (two Int32 values, iBuildingType and iCityID, then a
 * UInt64, ullRoleID) with TDR buffers, and formats it as labelled text. Callers can pass a raw
 * byte array, which is checked and wrapped before delegation, or pass a TdrWriteBuf or TdrReadBuf
 * directly. Writing and reading walk the fields in the same fixed order and abort on the first
 * non-success code. load differs from unpack only by calling disableEndian on the reader before
 * reading.
 */
using System;


namespace net
{
    public class CSReqSgzBuildingUpgrade : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Field order on the wire is iBuildingType, iCityID, ullRoleID; changing the declaration
        /// order alone does not change it, because the order is set by the calls in pack, unpack
        /// and load.
        /// </summary>
        public int iBuildingType;
        public int iCityID;
        /// <summary>
        /// Held as System.UInt64 and moved with writeUInt64/readUInt64, unlike the two Int32
        /// fields.
        /// </summary>
        public System.UInt64 ullRoleID;
        
        public CSReqSgzBuildingUpgrade ()
        {
        }
        /// <summary>
        /// Both versions are 1, so cutVer normalization always settles on 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success without clearing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, 
                    int size, ref int usedSize, uint cutVer)
        {
            // The array is refused if it is null, has length 0, or is shorter than size; for
            // example, size 16 against a 12-byte array fails here.
            if(buffer == null ||buffer.GetLength(0) == 0||size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // usedSize and buffer are written back only on success, so a failed pack leaves
            // usedSize as the caller set it.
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

            // cutVer 0 means "use the current version"; any value above 1 is also lowered to 1, so
            // every call that reaches the field writes uses version 1.
            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            iRet = destBuf.writeInt32(this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A failure on this last write still returns the error, even though the two Int32
            // fields are already in destBuf.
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
            
            // Unlike pack, this assigns usedSize even when unpack returned an error.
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

            
            iRet = srcBuf.readInt32(ref this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // If this read fails, iBuildingType and iCityID already hold the new values while
            // ullRoleID keeps its previous one.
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
            
            // This runs ahead of the version check and is the only step not also present in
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

            
            iRet = srcBuf.readInt32(ref this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reads the UInt64 last, matching its position in pack.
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
            // destBuf's contents are returned through buffer even when visualize stopped early on
            // an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBuildingType]", "{0:d}",this.iBuildingType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]", "{0:d}",this.iCityID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // {0:d} is applied to a UInt64 here, so the full unsigned range prints as a decimal
            // number, e.g. 18446744073709551615 for the maximum.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullRoleID]", "{0:d}",this.ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Applies the same three rejections as pack and unpack before building a temporary
            // reader.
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
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without looking at srcBuf; sizeInfo keeps the
            // value the caller passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
