/*
 * Serializes a round record made of a flag byte, a signed 16-bit count and up to four nested
 * FamilyCupKnockoutMatchInfo records. Each nested record goes through that class's buffer
 * overloads on the same TdrReadBuf or TdrWriteBuf. The constructor fills astMatchInfo with four
 * instances, so pack can index the array without null checks. pack, unpack and visualize treat
 * nMatchCount as the number of nested records and reject it outside 0 to 4, while load reads four
 * nested records whatever the count says.
 */
using System;


namespace net
{
    public class FamilyCupKnockoutRoundInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public FamilyCupKnockoutRoundInfo()
        {
            // Four slots match the cap of 4 on nMatchCount in pack, unpack and visualize, and the
            // fixed count that load reads.
            astMatchInfo = new FamilyCupKnockoutMatchInfo[4] ;
            for (int iastMatchInfo = 0; iastMatchInfo < 4; ++iastMatchInfo)
            {
                astMatchInfo[iastMatchInfo] = new FamilyCupKnockoutMatchInfo();
            }
        }


        /// <summary>
        /// Both bounds are 4, so only cutVer 4 survives normalization. The same cutVer is passed to
        /// each nested record, whose bounds are also 4.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 4;
        public static readonly UInt32 CURRVERSION = 4;


        /// <summary>
        /// Returns success without resetting bHasNotified, nMatchCount or the array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			        return ret;
        }

        /// <summary>
        /// Uses the same checks as the match record's wrapper; buffer and usedSize change only when
        /// pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer,
                                        int size,
                                        ref int usedSize,
                                        UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack (ref destBuf, cutVer) ;
            if(ret == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes bHasNotified and nMatchCount, then the first nMatchCount nested records. With
        /// nMatchCount 2 the output is 1+2+2*58 = 119 bytes by field types, and elements 2 and 3
        /// are not written. The count is range-checked only after it has been written, so a count
        /// of -1 or 5 returns an error after the three header bytes were written.
        /// </summary>
        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf,
                                        UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutRoundInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutRoundInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutRoundInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt8 ((bHasNotified));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt16 ((nMatchCount));
            if(ret != 0){
            return ret;
            }


            if (0 > (nMatchCount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < (nMatchCount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an astMatchInfo assigned from outside that is shorter than
            // nMatchCount. With the four-element array from the constructor, any count that passed
            // the cap of 4 fits.
            if (astMatchInfo.Length < nMatchCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int iastMatchInfo = 0; iastMatchInfo < nMatchCount; ++iastMatchInfo)
            {

                ret = astMatchInfo[iastMatchInfo].pack(ref destBuf, cutVer);
                if(ret != 0)
                {
                    return ret;
                }
            }



            return ret;
        }

        public TdrError.ErrorType unpack (ref byte[] buffer,
                                          int size,
                                          ref int usedSize,
                                          UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = unpack (ref srcBuf, cutVer) ;
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the flag and count into the fields before checking the count, so a rejected count
        /// is left stored in nMatchCount. The array is replaced only when it is shorter than the
        /// count and is never shrunk, so elements past nMatchCount keep values from earlier use.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf,
                                          UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutRoundInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutRoundInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutRoundInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8 (ref ( bHasNotified));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nMatchCount));
            if( 0 != ret )
            {
                return ret;
            }

          

            if (0 > (nMatchCount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < (nMatchCount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astMatchInfo.Length < nMatchCount)
            {
                // The new array is exactly nMatchCount long and filled with fresh instances, so
                // the read loop below never meets a null.
                astMatchInfo = new FamilyCupKnockoutMatchInfo[nMatchCount] ;
                for (int iastMatchInfo = 0; iastMatchInfo < nMatchCount; ++iastMatchInfo)
                {
                    astMatchInfo[iastMatchInfo] = new FamilyCupKnockoutMatchInfo();
                }
            }

            for (int iastMatchInfo = 0; iastMatchInfo < nMatchCount; ++iastMatchInfo)
            {
                ret = astMatchInfo[iastMatchInfo].unpack(ref srcBuf, cutVer);
                if(ret != 0)
                {
                    return ret;
                }
            }






            return ret;
        }
        public TdrError.ErrorType load (ref byte[] buffer,
                                        int size,
                                        ref int usedSize,
                                        UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Unlike unpack, load does not range-check nMatchCount and always reads four nested
        /// records. The bytes consumed are therefore 1+2+4*58 = 235 by field types, whatever the
        /// count. Each nested load calls disableEndian on the same srcBuf again.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf,
                                        UInt32 cutVer)
        {
            srcBuf.disableEndian();    //c#目前只支持小字节序
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutRoundInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutRoundInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutRoundInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8 (ref ( bHasNotified));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nMatchCount));
            if( 0 != ret )
            {
                return ret;
            }


            // Ensures there are at least four slots. A longer array is kept, and only its first
            // four elements are loaded.
            if (astMatchInfo.Length < 4)
            {
                astMatchInfo = new FamilyCupKnockoutMatchInfo[4] ;
                for (int iastMatchInfo = 0; iastMatchInfo < 4; ++iastMatchInfo)
                {
                    astMatchInfo[iastMatchInfo] = new FamilyCupKnockoutMatchInfo();
                }
            }
            for (int iastMatchInfo = 0; iastMatchInfo < 4; ++iastMatchInfo)
            {
                ret = astMatchInfo[iastMatchInfo].load(ref srcBuf, cutVer);
                if(ret != 0)
                {
                    return ret;
                }
            }






            return ret;
        }
        public TdrError.ErrorType visualize (ref string buffer,
                                             int indent,
                                             char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Prints the flag and count, then rejects a count outside 0 to 4. For each of the first
        /// nMatchCount elements it prints an index header followed by the nested record, skipping
        /// null slots. Elements past nMatchCount are not printed, even when load filled them.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf,
                                             int indent,
                                             char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bHasNotified]","{0:d}", bHasNotified);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nMatchCount]","{0:d}", nMatchCount);
            if( 0 != ret )
            {
                return ret;
            }




            if (0 > nMatchCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (4 < nMatchCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int iastMatchInfo = 0; iastMatchInfo < nMatchCount; ++iastMatchInfo)
            {
                if (null == astMatchInfo[iastMatchInfo])            
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[" + "astMatchInfo" + "]", iastMatchInfo, true);
                if (0 != ret)
                {
                    return ret;
                }
                


                // A negative indent is passed through unchanged to the nested record. Otherwise
                // the nested record is printed one level deeper, so indent 2 prints its fields at
                // 3.
                if (0 > indent)
                {
                    ret = astMatchInfo[iastMatchInfo].visualize (ref destBuf, indent, separator);
                }
                else
                {
                    ret = astMatchInfo[iastMatchInfo].visualize (ref destBuf, indent+1, separator);
                }
                if (0 != ret)
                {
                    return ret;
                }


            }






            return ret;
        }
        /// <summary>
        /// Checks length and size, then returns the buffer overload's
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (byte[] buffer,
                                               int size,
                                               ref UInt32 sizeInfo)
        {
            if( (0 == buffer.GetLength(0)) || ((size) > (buffer.GetLength(0))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,
                                               ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// The layout order is bHasNotified, nMatchCount, then the nested records. For pack to
        /// succeed, nMatchCount must stay within 0 to 4 and not exceed astMatchInfo.Length.
        /// </summary>
        public byte bHasNotified;
        public Int16 nMatchCount;
        public FamilyCupKnockoutMatchInfo[] astMatchInfo;
    }
}
