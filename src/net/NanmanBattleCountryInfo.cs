/*
 * Encodes a counted list of up to five per-country entries: a count byte followed by the entries
 * it covers. pack and unpack move only the first bCountryNum entries, calling each entry's stream
 * overload with the same writer or reader and the already clamped cutVer. load instead always
 * reads all five entry slots. visualize prints the count and then each covered entry one indent
 * level deeper. The entry array belongs to this object; unpack and load can replace it with a new
 * array.
 */
namespace net
{
    public class NanmanBattleCountryInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of entries in use. pack, unpack and visualize reject any value above 5, but load
        /// reads it without that check.
        /// </summary>
        public byte bCountryNum;
        /// <summary>
        /// The constructor fills all five slots with fresh objects, so the entry calls below do not
        /// meet a null unless a caller replaces the array or its elements.
        /// </summary>
        public NanmanBattleCountryInfoEntry [] astBattleCountryInfo;     /*maxnum :5 */

        public NanmanBattleCountryInfo()
        {
            astBattleCountryInfo = new NanmanBattleCountryInfoEntry[5];
            for( int i = 0; i < 5; ++i )
            {
                astBattleCountryInfo[i] = new NanmanBattleCountryInfoEntry();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is written before it is validated. If a check fails, the byte is
            // already in the writer, but the byte-array wrapper leaves usedSize unchanged.
            iRet = destBuf.writeUInt8(bCountryNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // A count of 6 or more fails with TDR_ERR_REFER_SURPASS_COUNT before any entry is
            // written.
            if( 5 < bCountryNum ) 
            {
            	 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only happens if astBattleCountryInfo was replaced by a shorter array, e.g. length 2
            // with a count of 3.
            if( astBattleCountryInfo.Length < bCountryNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only covered entries are written. For example, a count of 3 gives 1 + 3·17 = 52
            // bytes at the written widths, and slots 3 and 4 are left out.
            for( int i = 0; i < bCountryNum; ++i )
            {
                iRet = astBattleCountryInfo[i].pack(ref destBuf,cutVer);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bCountryNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // A count above 5 is rejected before any entry is read, so a bad count byte cannot
            // trigger reading more than five entries.
            if( 5 < bCountryNum ) 
            {
            	 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reallocates only when the existing array is too short, and then to exactly
            // bCountryNum fresh entries. Otherwise slots past the count keep their old contents,
            // because unpack neither clears nor trims them.
            if( astBattleCountryInfo.Length < bCountryNum )
            {
                astBattleCountryInfo = new NanmanBattleCountryInfoEntry[bCountryNum];
                for( int i = 0; i < bCountryNum; ++i )
                {
                    astBattleCountryInfo[i] = new NanmanBattleCountryInfoEntry();
                }
            }

            for( int i = 0; i < bCountryNum; ++i )
            {
                iRet = astBattleCountryInfo[i].unpack(ref srcBuf, cutVer);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }

            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bCountryNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            // load ignores bCountryNum when sizing and reading: it ensures five slots and always
            // reads five entries (1 + 5·17 = 86 bytes). It also does not compare the count with 5.
            if( astBattleCountryInfo.Length < 5 )
            {
                astBattleCountryInfo = new NanmanBattleCountryInfoEntry[5];
                for( int i = 0; i < 5; ++i )
                {
                    astBattleCountryInfo[i] = new NanmanBattleCountryInfoEntry();
                }
            }
            for( int i = 0; i < 5; ++i )
            {
                // Each entry's load calls disableEndian on this same reader again before reading
                // its fields.
                iRet = astBattleCountryInfo[i].load(ref srcBuf, cutVer);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }

            return iRet;
        }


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

            // The count prints in hex, so 3 shows as 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bCountryNum]","0x{0:x2}",bCountryNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            if( 5 < bCountryNum ) 
            {
            	 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for( int i = 0; i < bCountryNum; ++i )
            {
                // Null slots are skipped without printing their index line, so the output may list
                // fewer entries than bCountryNum.
                if (astBattleCountryInfo[i] == null)
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astBattleCountryInfo]",i,true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged; otherwise each nested entry is printed
                // one level deeper than this object, e.g. indent 2 becomes 3.
                if (0>indent)            
                {        
                    iRet = astBattleCountryInfo[i].visualize(ref destBuf,indent,separator);
                }
                else
                {
                    iRet = astBattleCountryInfo[i].visualize(ref destBuf,indent+1,separator);
                }

                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, and sizeInfo is never
            // written.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
  }
}
