/*
 * Converts a counted list of up to 32 black-player entries between object fields and a TDR byte
 * buffer, and passes each entry to CSOneBlackPlayerInfo's own methods of the same name. pack and
 * unpack handle the int count followed by exactly that many entries, and both keep the count
 * within 0 to 32. load reads the count and then always all 32 entry slots, without checking the
 * count. The byte[] overloads check the buffer, wrap it and pass it on, and visualize prints the
 * count and then each non-null entry one indent level deeper.
 */
namespace net
{
    public class CSNotifyBlackPlayerInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyBlackPlayerInfo()
        {
            // Every one of the 32 slots gets an object, because pack and load call methods on
            // entries without null checks.
            this.astBlackPlayerInfo = new CSOneBlackPlayerInfo[32];
            for (int i = 0; i < 32; ++i)
            {
                this.astBlackPlayerInfo[i] = new CSOneBlackPlayerInfo();
            }
        }
        
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Tells how many leading entries of astBlackPlayerInfo pack, unpack and visualize use;
        /// load ignores it when reading entries.
        /// </summary>
        public int iBlackPlayerCnt;
        public CSOneBlackPlayerInfo[] astBlackPlayerInfo;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            return terrno;
        }

        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Rejects a null or empty array, or a size beyond its length.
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

            // 0 or any value above CURRVERSION becomes CURRVERSION; the same cutVer is passed on
            // to every entry.
            if ( cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terr = destBuf.writeInt32(this.iBlackPlayerCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // The count is checked only after it has been written, so a rejected count still
            // leaves its 4 bytes in destBuf.
            if (0 > this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (32 < this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Arises only if the array has been replaced with a shorter one, since the constructor
            // makes 32 slots.
            if (this.astBlackPlayerInfo.Length < this.iBlackPlayerCnt)
            {
                        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

            }
            // Entries are written one after another with no separator, so unpack must read them
            // with the same count.
            for (int i = 0; i < this.iBlackPlayerCnt; ++i )
            {
                terr = this.astBlackPlayerInfo[i].pack( ref destBuf, cutVer);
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



            terr = srcBuf.readInt32(ref this.iBlackPlayerCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // A count outside 0 to 32 fails before any entry is read, leaving the entry array
            // untouched.
            if (0 > this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (32 < this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is too short, and then with exactly the count: an
            // array of 5 and a count of 12 give 12 new entries; otherwise the existing objects are
            // reused and only the first count of them are overwritten.
            if (this.astBlackPlayerInfo.Length < this.iBlackPlayerCnt)
            {
                this.astBlackPlayerInfo = new CSOneBlackPlayerInfo[iBlackPlayerCnt];
                for (int astBlackPlayerInfo_i = 0; astBlackPlayerInfo_i < iBlackPlayerCnt; ++astBlackPlayerInfo_i )
                {
                this.astBlackPlayerInfo[astBlackPlayerInfo_i] = new CSOneBlackPlayerInfo();
                }
            }
            for (int i = 0; i < this.iBlackPlayerCnt; ++i )
            {
                terr = this.astBlackPlayerInfo[i].unpack(ref srcBuf, cutVer);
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

            // Endian handling is turned off before any read in this load.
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



            terr = srcBuf.readInt32(ref this.iBlackPlayerCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }





            // load needs 32 slots no matter what the count says, so a shorter array is replaced
            // with 32 new entries.
            if (this.astBlackPlayerInfo.Length < 32)
            {
                this.astBlackPlayerInfo = new CSOneBlackPlayerInfo[32];
                for (int astBlackPlayerInfo_i = 0; astBlackPlayerInfo_i < 32; ++astBlackPlayerInfo_i )
                {
                this.astBlackPlayerInfo[astBlackPlayerInfo_i] = new CSOneBlackPlayerInfo();
                }
            }
            // Every fixed-size slot is read, so the input must hold all 32 entries even when
            // iBlackPlayerCnt is smaller.
            for (int i = 0; i < 32; ++i )
            {
                terr = this.astBlackPlayerInfo[i].load( ref srcBuf, cutVer);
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

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlackPlayerCnt]", "{0:d}", this.iBlackPlayerCnt);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // The range check runs after the count has been printed, so a bad count still shows up
            // in the text.
            if (0 > this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (32 < this.iBlackPlayerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iBlackPlayerCnt; ++i )
            {
                // A null slot is skipped along with its index header.
                if (null == this.astBlackPlayerInfo[i])
                {
                    continue;
                }
                terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBlackPlayerInfo]", i, true);
                if (terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                // A negative indent is passed on unchanged; otherwise each entry is nested one
                // level deeper.
                if (0 > indent)
                {
                    terr = this.astBlackPlayerInfo[i].visualize( ref destBuf, indent, separator);
                }
                else
                {    
                    terr = this.astBlackPlayerInfo[i].visualize( ref destBuf, indent + 1, separator);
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
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }


        /// <summary>
        /// Always reports that no size field is defined for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        }
}
