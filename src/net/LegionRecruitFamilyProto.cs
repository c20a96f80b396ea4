/*
 * Four request and response messages are defined here, each serialized through the same TDR buffer
 * calls: one carries a single 64-bit ID, one a 16-bit page number, one a paged reply with up to
 * ten ClientLegionFamilyInfo records, and one up to ten 64-bit IDs. Every class pairs byte[]
 * wrappers, which check the bounds and wrap the array in a TdrWriteBuf or TdrReadBuf, with stream
 * overloads that do the field-by-field work. pack and unpack write or read fields in declaration
 * order, and arrays only up to their count byte. load reads after disableEndian and, for arrays,
 * walks the full capacity of ten. Each method first normalizes cutVer against the class's
 * BASEVERSION and CURRVERSION constants.
 */
namespace net
{
    /// <summary>
    /// Message holding one 64-bit ID and nothing else; on the wire it is that single uint64.
    /// </summary>
    public class CSReqKickLegionFamily 
     :  IPackable, tsf4g_csharp_interface, IUnpackable
    {
        /// <summary>
        /// Written by pack and filled by unpack or load; no other field precedes or follows it.
        /// </summary>
        public ulong ullFamilyGID;
        /// <summary>
        /// BASEVERSION is the lowest cutVer accepted and CURRVERSION the highest; since both are 1,
        /// every accepted cutVer resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so calling it does not reset a reused
        /// instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

    
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before any writing;
        /// otherwise it wraps the first size bytes and delegates to the stream overload.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written back only on success, so a failed pack leaves
                // the caller's reference and count as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Serializes into a caller-owned writer, advancing it, so several messages can be packed
        /// one after another into the same TdrWriteBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and any value above CURRVERSION is clamped
            // to it: 0 becomes 1 and 5 becomes 1.
            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            // Only a cutVer left below BASEVERSION after clamping is rejected, and nothing is
            // written in that case.
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = destBuf.writeUInt64(ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        /// <summary>
        /// Validates the same way as pack, then decodes from the first size bytes of the array.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is assigned whatever the result, so after a failure it reports
            // how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads from a caller-owned reader, advancing it past the field; the version handling
        /// mirrors pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }



        /// <summary>
        /// Same bounds checks and usedSize handling as unpack, but routes to load instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Differs from unpack only in calling disableEndian on the reader before any field is
        /// read; the field order is the same.
        /// </summary>
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This changes the reader passed in, so a TdrReadBuf shared with later reads keeps the
            // setting after this returns.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        /// <summary>
        /// Builds a fresh TdrVisualBuf and copies its text into buffer even when visualize fails,
        /// so the string may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator); 
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Appends one labelled line per field to destBuf; indent and separator pass straight
        /// through to TdrBufUtil.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The "{0:d}" format prints the ID in decimal.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}" , ullFamilyGID);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;


            return iRet;
        }

        /// <summary>
        /// Checks only for an empty array or a size beyond its length, then wraps it and defers to
        /// the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
        /// reader holds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request carrying one 16-bit page number; the same method set applies, with the uint16 as the
    /// only field.
    /// </summary>
    public class CSReqLegionRecruitFamilyList 
     :  IPackable, tsf4g_csharp_interface, IUnpackable
    {
        /// <summary>
        /// Serialized as a uint16; it is the only data this message carries.
        /// </summary>
        public ushort wPageNO;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// The payload is the page number alone, written through writeUInt16 after the version
        /// check.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = destBuf.writeUInt16(wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads back the one uint16 into wPageNO; a short reader makes readUInt16 return an error,
        /// which is passed on unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt16(ref wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }



        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calls disableEndian before the same single uint16 read that unpack does.
        /// </summary>
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt16(ref wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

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

            // Prints wPageNO in decimal under the "[wPageNO]" label.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wPageNO]", "{0:d}" , wPageNO);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Like the other messages, always reports that size info is not set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Paged reply: page number, total pages, a count byte, then that many ClientLegionFamilyInfo
    /// records, each encoded by the record's own pack.
    /// </summary>
    public class CSRspLegionRecruitFamilyList 
     :  IPackable, tsf4g_csharp_interface, IUnpackable
    {
        public ushort wPageNO;
        public ushort wTotalPage;
        /// <summary>
        /// Number of valid entries in astFamilyInfo; pack, unpack and visualize reject a value
        /// above 10 with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bFamilyNum;
        /// <summary>
        /// Fixed capacity of ten; slots at or past bFamilyNum are never packed or printed.
        /// </summary>
        public ClientLegionFamilyInfo[] astFamilyInfo = new ClientLegionFamilyInfo[10];
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Filling every slot up front lets pack, unpack and load call methods on any index below
        /// ten without null checks.
        /// </summary>
        public CSRspLegionRecruitFamilyList()
        {
            for (int i = 0; i < 10; ++i)
            {
               astFamilyInfo[i] = new ClientLegionFamilyInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Order on the wire is wPageNO, wTotalPage, bFamilyNum, then the records; unpack and load
        /// read in the same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = destBuf.writeUInt16(wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt16(wTotalPage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = destBuf.writeUInt8(bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            // With bFamilyNum at 11 this returns TDR_ERR_REFER_SURPASS_COUNT, even though the
            // header fields were already written to destBuf.
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }

            // Guards a caller who replaced astFamilyInfo with a shorter array: packing 4 records
            // from a 3-slot array returns TDR_ERR_VAR_ARRAY_CONFLICT.
            if (astFamilyInfo.Length < bFamilyNum )
            {
                return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Each record advances the same writer, so the first failing record stops the loop and
            // its error is returned.
            for (int i = 0; i < bFamilyNum; ++i)
            {
                iRet = astFamilyInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Decodes the header, checks the count, then unpacks that many records into the existing
        /// objects.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt16(ref wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt16(ref wTotalPage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            // A count byte above 10 fails here, after the three header fields have already been
            // stored on this object.
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }

            // Only an array shorter than the count is replaced, by one exactly bFamilyNum long;
            // the default ten-slot array is kept and reused.
            if (astFamilyInfo.Length < bFamilyNum)
            {
                astFamilyInfo = new ClientLegionFamilyInfo[bFamilyNum];
                for (int i = 0; i < bFamilyNum; ++i)
                {
                    astFamilyInfo[i] = new ClientLegionFamilyInfo();
                }
            }
            // Records are unpacked into existing objects, so slots at or past bFamilyNum keep
            // whatever an earlier decode left in them.
            for (int i=0; i<bFamilyNum; ++i)
            {
                iRet = astFamilyInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }



        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same header, but then loads all ten record slots whatever bFamilyNum says, so
        /// the input must hold the full fixed-size layout.
        /// </summary>
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt16(ref wPageNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt16(ref wTotalPage);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = srcBuf.readUInt8(ref bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            // Restores a full ten-slot array if the current one is shorter, since the loop below
            // indexes all ten.
            if (astFamilyInfo.Length < 10)
            {
                astFamilyInfo = new ClientLegionFamilyInfo[10];
                for (int i = 0; i < 10; ++i)
                {
                    astFamilyInfo[i] = new ClientLegionFamilyInfo();
                }
            }
            // With bFamilyNum at 2, this still reads ten records and consumes the bytes of the
            // eight unused ones.
            for (int i=0; i<10; ++i)
            {
                iRet = astFamilyInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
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

        /// <summary>
        /// Prints the three header fields, then each record under an "[astFamilyInfo]" line
        /// carrying its index.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wPageNO]", "{0:d}" , wPageNO);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wTotalPage]", "{0:d}" , wTotalPage);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bFamilyNum]", "{0:d}" , bFamilyNum);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;

            // The count is rechecked here because the public field may have been set directly
            // rather than by unpack.
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            for (int i = 0; i < bFamilyNum; ++i)
            {
                // Null slots are skipped without output, so the printed records can be fewer than
                // bFamilyNum.
                if (astFamilyInfo[i] != null)
                {
                    iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astFamilyInfo]", i, true);
                    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                         return iRet;
    
                    // A negative indent is passed unchanged; otherwise nested records are printed
                    // one level deeper, so indent 2 becomes 3.
                    if (indent < 0)
                    {
                        iRet = astFamilyInfo[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astFamilyInfo[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                         return iRet;
                }
            }   

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; callers cannot learn the message length
        /// this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request carrying up to ten 64-bit IDs, preceded on the wire by a one-byte count.
    /// </summary>
    public class CSReqLegionRecruitFamily 
     :  IPackable, tsf4g_csharp_interface, IUnpackable
    {
        public byte bFamilyNum;
        /// <summary>
        /// Capacity of ten; only the first bFamilyNum entries are packed or printed by pack and
        /// visualize.
        /// </summary>
        public ulong[] aullFamilyGID = new ulong[10];
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Layout is a uint8 count then one uint64 per ID, so three IDs take 1 + 3 × 8 = 25 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = destBuf.writeUInt8(bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }

            // Catches an array replaced by a shorter one; a count of 5 against a 4-element array
            // returns TDR_ERR_VAR_ARRAY_CONFLICT.
            if (aullFamilyGID.Length < bFamilyNum )
            {
                return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            for (int i = 0; i < bFamilyNum; ++i)
            {
                iRet = destBuf.writeUInt64(aullFamilyGID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the count, checks it against 10, and then reads that many IDs into aullFamilyGID.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt8(ref bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }

            // A shorter array is replaced by one exactly bFamilyNum long; otherwise entries past
            // the count keep their earlier values.
            if (aullFamilyGID.Length < bFamilyNum)
            {
                aullFamilyGID = new ulong[bFamilyNum];
            }
            for (int i=0; i<bFamilyNum; ++i)
            {
            // Each ID is read by ref directly into its array slot.
            iRet = srcBuf.readUInt64(ref aullFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            }

            return iRet;
        }



        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           
            if ( buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Loads the count, then all ten IDs regardless of it: 1 + 10 × 8 = 81 bytes are consumed
        /// on success.
        /// </summary>
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;
    
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            iRet = srcBuf.readUInt8(ref bFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
  
            // Ensures ten slots exist, because the loop below always indexes all ten.
            if (aullFamilyGID.Length < 10)
            {
                aullFamilyGID = new ulong[10];
            }
            for (int i=0; i<10; ++i)
            {
            iRet = srcBuf.readUInt64(ref aullFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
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

        /// <summary>
        /// Prints the count line, then the IDs on one array line in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFamilyNum]", "{0:d}", bFamilyNum);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;

            // Rejects a count above 10 before the ID loop runs.
            if (10 < bFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }

            // The array header carries the count; the IDs follow, each followed by a space,
            // then one trailing separator.
            iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[aullFamilyGID]", bFamilyNum);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                 return iRet;
            for (int i = 0; i < bFamilyNum; ++i)
            {
            iRet = destBuf.sprintf("{0:d} ", aullFamilyGID[i]);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                 return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
                return iRet;


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, as for the other three messages.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
