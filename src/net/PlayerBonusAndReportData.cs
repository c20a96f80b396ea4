/*
 * Serialises three message records to and from byte buffers using the Tdr buffer classes: a
 * counted list of up to 40 opened-bonus entries, a record nesting two bonus records plus a daily
 * counter, and a report record with a platform byte, three NUL-terminated strings and an auth-type
 * integer. Each byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and forwards to the overload that does the work. Composite records call the same method on their
 * members in field order. pack and unpack use a count- or length-aware layout, load reads a
 * fixed-width layout, and visualize renders fields as indented text. Fields are overwritten in
 * place as they are read, so a failed unpack or load leaves an object partly updated.
 */
namespace net
{
    /// <summary>
    /// Holds a count plus a pool of entry objects. The count decides how many entries pack, unpack
    /// and visualize touch, while load always reads 40 slots, so the two read paths expect
    /// different byte layouts.
    /// </summary>
    public class PlayerOpenedBonusData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //%%METALIB(@custom(BASEVERSION))
        public static readonly uint BASEVERSION = 1;

        //%%METALIB(@custom(CURRVERSION))
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of leading entries in astOpenedInfo that are in use, carried as an unsigned
        /// 16-bit value. pack, unpack and visualize reject values above 40; load reads it but does
        /// not range-check it.
        /// </summary>
        public ushort wOpenedNum;

        /// <summary>
        /// Preallocated to the 40-slot maximum. unpack replaces it only when it is shorter than the
        /// incoming count, and load replaces it only when it is shorter than 40, so by default it
        /// keeps its 40 slots.
        /// </summary>
        public OpenedBonusInfo[] astOpenedInfo = new OpenedBonusInfo[40];

        /// <summary>
        /// Fills every slot so that pack, unpack and load can call into entries without creating
        /// them. Slots past wOpenedNum stay as default objects until something reads into them.
        /// </summary>
        public PlayerOpenedBonusData()
        {
            for(int i = 0; i < 40; i++)
            {
                astOpenedInfo[i] = new OpenedBonusInfo();
            }
        }

        /// <summary>
        /// Does no initialisation and always returns TDR_NO_ERROR; defaults come from the field
        /// initialisers and the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.POST).rform
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer, or a size larger than the array, before any bytes
            // are written.
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

            // buffer and usedSize change only on success. After a failed pack, usedSize keeps the
            // value the caller passed in, even if some bytes were already written.
            if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                //调用成功
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.FORM).rform
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one newer than this record knows, is treated as CURRVERSION. With
            // both version constants at 1, every input ends up as 1, so the BASEVERSION check
            // below cannot fail until the constants change.
            if((0 == cutVer) || ( CURRVERSION < cutVer )  )
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if( BASEVERSION > cutVer  )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 wOpenedNum 变量
            iRet = destBuf.writeUInt16(wOpenedNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 astOpenedInfo 变量
            if(40 < wOpenedNum)
            {
              // The count is range-checked only after writeUInt16 has put it into destBuf, so on
              // this error the two count bytes are already in the buffer.
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if(astOpenedInfo.Length < wOpenedNum)
            {
              // Reached only when astOpenedInfo has been given fewer elements than wOpenedNum.
              // With the default 40-slot array and the check above, it does not occur.
              return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first wOpenedNum entries are packed, so the output grows with the count:
            // for example, wOpenedNum 3 gives the 2 count bytes followed by three packed entries,
            // and a count of 0 gives just the 2 count bytes.
            for(int i = 0; i < wOpenedNum; i++)
            {

                // Entries write into the same destBuf one after another, so array order is wire
                // order. The first failing entry stops the loop and its error is returned as is.
                iRet = astOpenedInfo[i].pack(ref destBuf,cutVer);

                //=====复合成员存储函数调用完毕=========
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.POST).rform
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Unlike pack, usedSize is taken from the reader whether or not unpack succeeded, so
            // after a failure it shows how far reading got.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = unpack(ref  srcBuf,cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.FORM).rform
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamped the same way as in pack, so a writer and a reader given different cutVer
            // values both end up at 1 while the constants stay at 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 wOpenedNum 变量
            iRet = srcBuf.readUInt16(ref wOpenedNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 astOpenedInfo 变量
            if(40 < wOpenedNum)
            {
              // On this error wOpenedNum already holds the out-of-range value just read, because
              // readUInt16 writes straight into the field.
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only grows here, to exactly wOpenedNum fresh entries, and the old entries
            // are dropped. When it is already long enough, the existing entry objects are reused
            // and overwritten in place.
            if(astOpenedInfo.Length < wOpenedNum)
            {
                astOpenedInfo = new OpenedBonusInfo[wOpenedNum];
                for(int i = 0; i < wOpenedNum; i++)
                {
                    astOpenedInfo[i] = new OpenedBonusInfo();
                }
            }
            // Entries at index wOpenedNum and beyond are not touched, so they keep whatever an
            // earlier unpack or load left in them.
            for(int i = 0; i < wOpenedNum; i++)
            {

                iRet = astOpenedInfo[i].unpack(ref srcBuf,cutVer);

                //=====复合成员存储函数调用完毕=========
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.POST).rform
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Same wrapping as unpack: usedSize reports the bytes consumed even when load fails.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.FORM).rform
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            //网络传输结构体暂时不支持大小端，故设置不支持转换，需派生类强制设置，避免下面函数调用中对字节序做转换
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 wOpenedNum 变量
            iRet = srcBuf.readUInt16(ref wOpenedNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 astOpenedInfo 变量
            if(astOpenedInfo.Length < 40)
            {
                // load works on a fixed layout of all 40 slots, so any shorter array, such as one
                // that unpack sized to a small count, is replaced with 40 new entries before
                // reading.
                astOpenedInfo = new OpenedBonusInfo[40];
                for(int i = 0; i < 40; i++)
                {
                    astOpenedInfo[i] = new OpenedBonusInfo();
                }
            }
            // wOpenedNum is not consulted here. Every load record spans the count plus all 40
            // entries, however many are in use, and a count above 40 is accepted without error.
            for(int i = 0; i < 40; i++)
            {

                iRet = astOpenedInfo[i].load(ref srcBuf,cutVer);

                //=====复合成员存储函数调用完毕=========
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.POST)
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            //调用函数
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            //输出到buffer
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.FORM)
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count line comes first. Then each entry in use gets an indexed header line
            // followed by its own nested fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wOpenedNum]", "{0:d}", wOpenedNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(40 < wOpenedNum)
            {
              // As in pack and unpack, a count above 40 stops output after the count line. The
              // string wrapper still returns the text gathered so far, since it reads destBuf
              // regardless of the result.
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for(int i = 0; i < wOpenedNum; i++)
            {
                // Null slots are skipped rather than printed, so the printed indices can have
                // gaps.
                if (null == astOpenedInfo[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astOpenedInfo]", i,true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged. Otherwise the entry's fields go one
                // level deeper than its header: indent 2 prints the header at 2 and the entry's
                // fields at 3.
                if (0 > indent)
                {
                    iRet = astOpenedInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astOpenedInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                //=====复合成员存储函数调用完毕=========
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }



        //%%@custom(HEADER_METHOD_GET_SIZEINFO.PRE)
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the length and size. The overload it forwards to reads nothing from
            // srcBuf.
            if (( 0 == ((byte[])buffer).GetLength(0)) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            //调用函数
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        //%%@custom(HEADER_METHOD_GET_SIZEINFO.FORM)
        public TdrError.ErrorType  getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
             // Leaves sizeInfo unchanged and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the
             // byte-array overload does the same once its checks pass.
             return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


    /// <summary>
    /// Combines the stToOpenData record, the stOpenedData record and a 32-bit counter. Every method
    /// visits them in that order, and pack, unpack and load must keep the same order for the bytes
    /// to line up.
    /// </summary>
    public class PlayerBonusData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //%%METALIB(@custom(BASEVERSION))
        public static readonly uint BASEVERSION = 1;

        //%%METALIB(@custom(CURRVERSION))
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Both nested records are created by their initialisers, so the methods below call into
        /// them without null checks.
        /// </summary>
        public PlayerToOpenBonusData stToOpenData = new PlayerToOpenBonusData();

        public PlayerOpenedBonusData stOpenedData = new PlayerOpenedBonusData();

        /// <summary>
        /// Signed 32-bit value written after both nested records, with no range check.
        /// </summary>
        public int iTodaySendBonusNum;

        /// <summary>
        /// Like the other records, does nothing and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.POST).rform
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Same buffer checks and success-only update of buffer and usedSize as the
            // opened-bonus pack wrapper.
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

            if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                //调用成功
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.FORM).rform
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The clamped cutVer is passed down to both nested records, so all parts are
            // serialised at the same version.
            if((0 == cutVer) || ( CURRVERSION < cutVer )  )
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if( BASEVERSION > cutVer  )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 stToOpenData 变量
            iRet = stToOpenData.pack(ref destBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                // The first nested failure ends the pack; bytes already written by stToOpenData
                // stay in destBuf.
                return iRet;
            }

            //处理 成员 stOpenedData 变量
            iRet = stOpenedData.pack(ref destBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 iTodaySendBonusNum 变量
            iRet = destBuf.writeInt32(iTodaySendBonusNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.POST).rform
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is reported from the reader even when unpack fails partway through the
            // nested records.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = unpack(ref  srcBuf,cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.FORM).rform
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 stToOpenData 变量

            iRet = stToOpenData.unpack(ref srcBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                // If stOpenedData or the counter fails after this point, stToOpenData already
                // holds the newly read data while the later fields keep their old values.
                return iRet;
            }

            //处理 成员 stOpenedData 变量

            iRet = stOpenedData.unpack(ref srcBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 iTodaySendBonusNum 变量
            iRet = srcBuf.readInt32(ref iTodaySendBonusNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.POST).rform
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.FORM).rform
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            //网络传输结构体暂时不支持大小端，故设置不支持转换，需派生类强制设置，避免下面函数调用中对字节序做转换
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 stToOpenData 变量

            iRet = stToOpenData.load(ref srcBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                // Uses the fixed-layout load of each nested record, so through stOpenedData the
                // record always includes all 40 opened entries, whatever their count.
                return iRet;
            }

            //处理 成员 stOpenedData 变量

            iRet = stOpenedData.load(ref srcBuf,cutVer);

            //=====复合成员存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 iTodaySendBonusNum 变量
            iRet = srcBuf.readInt32(ref iTodaySendBonusNum);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.POST)
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            //调用函数
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            //输出到buffer
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.FORM)
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each nested record gets a name line at the current indent and its own fields one
            // level deeper, unless indent is negative.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stToOpenData]",true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = stToOpenData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stToOpenData.visualize(ref destBuf, indent + 1, separator);
            }

            //=====复合成员存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stOpenedData]",true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = stOpenedData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stOpenedData.visualize(ref destBuf, indent + 1, separator);
            }

            //=====复合成员存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The counter is printed last, matching its position in the binary layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTodaySendBonusNum]", "{0:d}", iTodaySendBonusNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        //%%@custom(HEADER_METHOD_GET_SIZEINFO.PRE)
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same length-only checks as the other getSizeInfo wrappers.
            if (( 0 == ((byte[])buffer).GetLength(0)) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            //调用函数
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        //%%@custom(HEADER_METHOD_GET_SIZEINFO.FORM)
        public TdrError.ErrorType  getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
             // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
             // sizeInfo.
             return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


    /// <summary>
    /// Holds a signed platform byte, three C-string byte arrays with capacities 128, 1024 and 256
    /// that include the terminator, and a signed auth-type integer. pack and unpack put a 32-bit
    /// byte count before each string, while load reads each string as its full fixed capacity with
    /// no count.
    /// </summary>
    public class ReportCommData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //%%METALIB(@custom(BASEVERSION))
        public static readonly uint BASEVERSION = 1;

        //%%METALIB(@custom(CURRVERSION))
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Carried as one signed byte; visualize prints it as two hex digits.
        /// </summary>
        public sbyte chPlat;

        //%%METALIB(@custom(LENGTH_szOpenID))
        public static readonly uint LENGTH_szOpenID = 128;
        /// <summary>
        /// A NUL-terminated byte string. At most 127 content bytes fit, because pack needs room for
        /// the terminator it appends.
        /// </summary>
        public byte[] szOpenID = new byte[128];

        //%%METALIB(@custom(LENGTH_szOpenKey))
        public static readonly uint LENGTH_szOpenKey = 1024;
        /// <summary>
        /// Same rules as szOpenID with a 1024-byte capacity, so up to 1023 content bytes.
        /// </summary>
        public byte[] szOpenKey = new byte[1024];

        /// <summary>
        /// Signed 32-bit value that sits between szOpenKey and szPf in every layout.
        /// </summary>
        public int iAccountAuthType = 0;

        //%%METALIB(@custom(LENGTH_szPf))
        public static readonly uint LENGTH_szPf = 256;
        /// <summary>
        /// Same rules as szOpenID with a 256-byte capacity, so up to 255 content bytes.
        /// </summary>
        public byte[] szPf = new byte[256];

        /// <summary>
        /// Does nothing and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.POST).rform
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Same buffer checks and success-only update of buffer and usedSize as the other pack
            // wrappers.
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);

            if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                //调用成功
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_PACK.FORM).rform
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamped as in the other records; the strings have no version-dependent parts.
            if((0 == cutVer) || ( CURRVERSION < cutVer )  )
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if( BASEVERSION > cutVer  )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 chPlat 变量
            iRet = destBuf.writeInt8(chPlat);

            //=====成员变量基本类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 szOpenID 变量
            int stitchPosOffset_0 = destBuf.getUsedSize();
            // stitchPosOffset_0 marks where a 4-byte length slot begins, and reserve skips over
            // it. The real length is known only after the string is written, and is then written
            // back into this slot.
            iRet = destBuf.reserve(4);

            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length is measured from here, after the slot, so the prefix counts only the
            // string bytes and the terminator.
            int stitchStartPos_0 = destBuf.getUsedSize();
            int iLen_0 = TdrTypeUtil.cstrlen(szOpenID);
            // The limit is capacity minus one because a terminator is always appended. A 127-byte
            // string packs as 128 bytes, while a cstrlen of 128 (no NUL anywhere in the array) is
            // rejected.
            if(iLen_0 >= 128)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only iLen_0 content bytes are copied and then an explicit 0 byte is written, so
            // bytes after the first NUL in szOpenID are not sent.
            iRet = destBuf.writeCString((byte[])szOpenID,iLen_0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Example: szOpenID "abc" gives iLen_0 of 3, and 3 bytes plus the terminator are
            // written. stitchLength_0 is then 4, and the field takes 8 bytes: the 4-byte prefix,
            // then 'a','b','c',0.
            int stitchLength_0 = destBuf.getUsedSize() - stitchStartPos_0;

            // Fills the slot reserved at stitchPosOffset_0 with the computed length, completing
            // the prefix that unpack reads first.
            iRet = destBuf.writeUInt32((uint)stitchLength_0, stitchPosOffset_0);

            //=====成员变量TDR_STRING类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szOpenKey 变量
            int stitchPosOffset_1 = destBuf.getUsedSize();
            // Same reserve, write, terminate and back-fill sequence as szOpenID, with the limit at
            // 1024.
            iRet = destBuf.reserve(4);

            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int stitchStartPos_1 = destBuf.getUsedSize();
            // A string of exactly 1023 bytes is the longest accepted; its prefix becomes 1024.
            int iLen_1 = TdrTypeUtil.cstrlen(szOpenKey);
            if(iLen_1 >= 1024)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString((byte[])szOpenKey,iLen_1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int stitchLength_1 = destBuf.getUsedSize() - stitchStartPos_1;

            iRet = destBuf.writeUInt32((uint)stitchLength_1, stitchPosOffset_1);

            //=====成员变量TDR_STRING类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 iAccountAuthType 变量
            iRet = destBuf.writeInt32(iAccountAuthType);

            //=====成员变量基本类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            //处理 成员 szPf 变量
            int stitchPosOffset_2 = destBuf.getUsedSize();
            // Same sequence again for szPf, with the limit at 256.
            iRet = destBuf.reserve(4);

            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int stitchStartPos_2 = destBuf.getUsedSize();
            int iLen_2 = TdrTypeUtil.cstrlen(szPf);
            if(iLen_2 >= 256)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString((byte[])szPf,iLen_2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int stitchLength_2 = destBuf.getUsedSize() - stitchStartPos_2;

            iRet = destBuf.writeUInt32((uint)stitchLength_2, stitchPosOffset_2);

            //=====成员变量TDR_STRING类型存储函数调用完毕=========
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.POST).rform
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is reported from the reader even on failure, as in the other unpack
            // wrappers.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = unpack(ref  srcBuf,cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_UNPACK.FORM).rform
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 chPlat 变量
            iRet = srcBuf.readInt8(ref chPlat);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szOpenID 变量

            //检查数组元素是否充足
            uint stitchLength_0 = 0;
            // Reads the 4-byte prefix that pack back-filled; it counts the string bytes including
            // the terminator.
            iRet = srcBuf.readUInt32(ref stitchLength_0);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Compared with the bytes left in srcBuf before any allocation or copy, so a prefix
            // larger than the remaining data fails here.
            if(stitchLength_0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // With the default 128-byte array, this branch runs only if the array was replaced by
            // a shorter one. It then reallocates to exactly the prefix length, while a prefix
            // above LENGTH_szOpenID is rejected.
            if(stitchLength_0 > szOpenID.GetLength(0))
            {
                if(stitchLength_0 <= LENGTH_szOpenID)
                {
                    szOpenID = new byte[stitchLength_0];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero prefix is rejected because a valid string always carries at least its
            // terminator, and the checks below read byte stitchLength_0 - 1.
            if(1 > stitchLength_0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szOpenID,(int)stitchLength_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the terminator; otherwise the count and
            // the content disagree.
            if(0 !=((byte[])szOpenID)[stitchLength_0 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The prefix must equal the content length plus one, which rules out an embedded NUL.
            // Bytes 'a','b','c',0 with prefix 4 give 3 + 1 = 4 and pass, while 'a',0,'c',0 give 1
            // + 1 = 2 and fail.
            int iLen_0 = TdrTypeUtil.cstrlen(szOpenID) + 1;
            if (stitchLength_0 != iLen_0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            //处理 成员 szOpenKey 变量

            uint stitchLength_1 = 0;
            iRet = srcBuf.readUInt32(ref stitchLength_1);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(stitchLength_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Same validation as szOpenID, bounded by LENGTH_szOpenKey; a prefix above 1024 is
            // rejected as too long.
            if(stitchLength_1 > szOpenKey.GetLength(0))
            {
                if(stitchLength_1 <= LENGTH_szOpenKey)
                {
                    szOpenKey = new byte[stitchLength_1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if(1 > stitchLength_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szOpenKey,(int)stitchLength_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(0 !=((byte[])szOpenKey)[stitchLength_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iLen_1 = TdrTypeUtil.cstrlen(szOpenKey) + 1;
            if (stitchLength_1 != iLen_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            //处理 成员 iAccountAuthType 变量
            iRet = srcBuf.readInt32(ref iAccountAuthType);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szPf 变量

            //检查数组元素是否充足
            uint stitchLength_2 = 0;
            iRet = srcBuf.readUInt32(ref stitchLength_2);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(stitchLength_2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Same validation again, bounded by LENGTH_szPf; a prefix above 256 is rejected as too
            // long.
            if(stitchLength_2 > szPf.GetLength(0))
            {
                if(stitchLength_2 <= LENGTH_szPf)
                {
                    szPf = new byte[stitchLength_2];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if(1 > stitchLength_2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szPf,(int)stitchLength_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(0 !=((byte[])szPf)[stitchLength_2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iLen_2 = TdrTypeUtil.cstrlen(szPf) + 1;
            if (stitchLength_2 != iLen_2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.POST).rform
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is reported from the reader even on failure.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            //调用函数
            TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);

            //设置已处理尺寸
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_LOAD.FORM).rform
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            //网络传输结构体暂时不支持大小端，故设置不支持转换，需派生类强制设置，避免下面函数调用中对字节序做转换
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            //如果传入的切分版本低于最低版本则出错
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //处理 成员 chPlat 变量
            iRet = srcBuf.readInt8(ref chPlat);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szOpenID 变量
            int iLen = 128;
            // load has no length prefix. szOpenID takes its full 128 bytes on the wire whatever
            // the string length, and a shorter array is first replaced with a full-capacity one.
            if(szOpenID.GetLength(0) < iLen)
            {
                szOpenID = new byte[LENGTH_szOpenID];
            }
            // Unlike unpack, the loaded bytes are not checked for a terminator or a consistent
            // length.
            iRet = srcBuf.readCString(ref szOpenID,iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szOpenKey 变量
            iLen = 1024;
            // szOpenKey is read as a fixed 1024-byte block in the same way.
            if(szOpenKey.GetLength(0) < iLen)
            {
                szOpenKey = new byte[LENGTH_szOpenKey];
            }
            iRet = srcBuf.readCString(ref szOpenKey,iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 iAccountAuthType 变量
            iRet = srcBuf.readInt32(ref iAccountAuthType);

            //=====成员变量基本类型存储函数调用完毕=========
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //处理 成员 szPf 变量
            iLen = 256;
            // szPf is read as a fixed 256-byte block. The whole fixed layout is 1 + 128 + 1024 + 4
            // + 256 = 1413 bytes.
            if(szPf.GetLength(0) < iLen)
            {
                szPf = new byte[LENGTH_szPf];
            }
            iRet = srcBuf.readCString(ref szPf,iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.POST)
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            //调用函数
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            //输出到buffer
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        //%%@custom(HEADER_METHOD_VISUALIZE.FORM)
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Printed as two hex digits, so chPlat 5 shows as 0x05 and -1 as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[chPlat]", "0x{0:x2}", chPlat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The three strings are printed through printString, and the auth type as a decimal in
            // between, in the same order as the binary layout.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szOpenID]",szOpenID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szOpenKey]",szOpenKey);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAccountAuthType]", "{0:d}", iAccountAuthType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPf]",szPf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        //%%@custom(HEADER_METHOD_GET_SIZEINFO.PRE)
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same length-only checks as the other getSizeInfo wrappers.
            if (( 0 == ((byte[])buffer).GetLength(0)) || (size > ((byte[])buffer).GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            //调用函数
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        //%%@custom(HEADER_METHOD_GET_SIZEINFO.FORM)
        public TdrError.ErrorType  getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
             // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
             // sizeInfo.
             return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
