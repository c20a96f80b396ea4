/*
 * Converts a friend list of up to 50 entries between object fields and a TDR byte buffer, with
 * each CSOneFriendInfo entry handling its own bytes. pack and unpack use an int count iFriendCnt
 * followed by that many entries, and reject counts outside 0 to 50. load reads the count and then
 * always 50 fixed entry slots, without checking the count. The byte[] overloads check the buffer,
 * wrap it and pass it on, and visualize prints the count and each listed entry.
 */
namespace net
{
    public class CSNotifyFriendListInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyFriendListInfo()
        {
            // All 50 entries are created up front, because the buffer overloads call into entries
            // without null checks.
            this.astFriendInfo = new CSOneFriendInfo[50];
            for (int i = 0; i < 50; ++i)
            {
                this.astFriendInfo[i] = new CSOneFriendInfo();
            }
        }
        
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Only the first iFriendCnt entries take part in pack, unpack and visualize.
        /// </summary>
        public int iFriendCnt;
        public CSOneFriendInfo[] astFriendInfo;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            return terrno;
        }

        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // A null or empty array, or a size larger than the array, is rejected before any work.
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr = pack( ref destBuf, cutVer);
            if (terr == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }


        public TdrError.ErrorType pack( ref  TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer is clamped into BASEVERSION..CURRVERSION here and the clamped value is passed
            // to each entry's pack.
            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = destBuf.writeInt32(this.iFriendCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // The count is already in destBuf when these checks run, so a count of 51 fails with
            // REFER_SURPASS_COUNT after 4 bytes have been written.
            if (0 > this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // With the constructor's 50 slots this only fails if astFriendInfo was assigned a
            // shorter array.
            if (this.astFriendInfo.Length < this.iFriendCnt)
            {
                        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            }
            for (int i = 0; i < this.iFriendCnt; ++i )
            {
                terr = this.astFriendInfo[i].pack( ref destBuf, cutVer);
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }



            return terr;
        }



        public TdrError.ErrorType unpack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }



        public TdrError.ErrorType unpack( ref  TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readInt32(ref this.iFriendCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // Range checks come before any entry is read, so a bad count leaves the existing
            // entries as they were.
            if (0 > this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows to exactly iFriendCnt entries when the array is too short; for example, 3
            // slots and a count of 7 give 7 new entries, and a large enough array is reused as it
            // is.
            if (this.astFriendInfo.Length < this.iFriendCnt)
            {
                this.astFriendInfo = new CSOneFriendInfo[iFriendCnt];
                for (int astFriendInfo_i = 0; astFriendInfo_i < iFriendCnt; ++astFriendInfo_i )
                {
                this.astFriendInfo[astFriendInfo_i] = new CSOneFriendInfo();
                }
            }
            for (int i = 0; i < this.iFriendCnt; ++i )
            {
                // Each entry reads from wherever the previous one stopped, so one failing entry
                // ends the whole unpack.
                terr = this.astFriendInfo[i].unpack(ref srcBuf, cutVer);
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }



            return terr;
        }

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf, uint cutVer )
        {

            // Endian handling is turned off on srcBuf before the first read.
            srcBuf.disableEndian();

            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = srcBuf.readInt32(ref this.iFriendCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }





            // A shorter array is swapped for 50 new entries, because the loop below always uses
            // 50.
            if (this.astFriendInfo.Length < 50)
            {
                this.astFriendInfo = new CSOneFriendInfo[50];
                for (int astFriendInfo_i = 0; astFriendInfo_i < 50; ++astFriendInfo_i )
                {
                this.astFriendInfo[astFriendInfo_i] = new CSOneFriendInfo();
                }
            }
            // Reads all 50 slots whatever iFriendCnt holds, and the count itself is not
            // range-checked in load.
            for (int i = 0; i < 50; ++i )
            {
                terr = this.astFriendInfo[i].load( ref srcBuf, cutVer);
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }



            return terr;
        }

        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = this.visualize( ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return terr;
        }

        public TdrError.ErrorType visualize( ref  TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendCnt]", "{0:d}", this.iFriendCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // The count is printed before it is checked, so an out-of-range value still appears in
            // the text when the error is returned.
            if (0 > this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < this.iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iFriendCnt; ++i )
            {
                // Null slots print nothing, not even their index.
                if (null == this.astFriendInfo[i])
                {
                    continue;
                }
                terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendInfo]", i, true);
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                // A negative indent is passed on as it is; otherwise entries are indented one
                // level more than the list.
                if (0 > indent)
                {
                    terr = this.astFriendInfo[i].visualize( ref destBuf, indent, separator);
                }
                else
                {    
                    terr = this.astFriendInfo[i].visualize( ref destBuf, indent + 1, separator);
                }
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }



            return terr;
        }



        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same buffer bounds check as the other wrappers, before building a read buffer.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }


        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            // Always HAVE_NOT_SET_SIZEINFO, whatever the buffer holds.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
}
