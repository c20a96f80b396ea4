/*
 * Encodes and decodes a random-name response: a result byte followed by two lists, male and
 * female, each holding up to five zero-terminated names after its count. In pack and unpack, each
 * name carries a four-byte length prefix followed by its bytes and a terminating zero, so only the
 * counted names travel. load instead reads a fixed layout of five 48-byte slots per list after
 * each count, whatever the count says. visualize prints the result, the counts and the counted
 * names. The byte-array overloads wrap the buffer overloads as in the other message types.
 */
namespace net
{
    public class CSResGetRandomName : IPackable, IUnpackable , tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Copied as a raw byte; the code gives its values no meaning.
        /// </summary>
        public byte bResult;
        /// <summary>
        /// Number of names in aszMaleList that pack, unpack and visualize handle. Those methods
        /// accept 0 through 5 and return an error for anything else.
        /// </summary>
        public int iMaleNameCnt;
        /// <summary>
        /// Name slots holding zero-terminated byte strings. The constructor makes five slots of 48
        /// bytes, and unpack may replace the array or a slot with smaller ones.
        /// </summary>
        public byte[][] aszMaleList;
        /// <summary>
        /// Largest slot size unpack allocates and the size load gives every slot. A name may use at
        /// most 47 bytes, so the terminating zero still fits.
        /// </summary>
        public static readonly uint LENGTH_aszMaleList = 48+0;
        public int iFemaleNameCnt;
        public byte[][] aszFemaleList;
        public static readonly uint LENGTH_aszFemaleList = 48+0;
        
        /// <summary>
        /// Preallocates five 48-byte slots per list. Because of this, pack's array-length check
        /// passes for any count up to 5, and unpack can read names into existing slots without
        /// reallocating.
        /// </summary>
        public CSResGetRandomName() 
        {
            this.aszMaleList = new byte[5][];
            {
            for(int i = 0; i < 5; ++i)
            {
                this.aszMaleList[i] = new byte[48];
            }
            }
            this.aszFemaleList = new byte[5][];
            {
            for(int i = 0; i < 5; ++i)
            {
                this.aszFemaleList[i] = new byte[48];
            }
            }
        }
        
        /// <summary>
        /// Allocates nothing; the slots come from the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            return terrno;
        }
        
        /// <summary>
        /// Same wrapper as the other message types: buffer and usedSize are set only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);
        
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
                
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Every cut version ends up as 1, and the list layout below does not depend on it.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            terrno = destBuf.writeUInt8(this.bResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            
            

            // The count is written before it is checked. On a negative or too large count, the
            // buffer already holds the result byte and the count when the error returns.
            terrno = destBuf.writeInt32(this.iMaleNameCnt);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            if (0 > this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            // 5 is the fixed capacity of each list, matching the five slots the constructor
            // allocates.
            if (5 < this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Fails only if aszMaleList holds fewer slots than the count; the constructor's five
            // slots rule this out until the field is reassigned.
            if (this.aszMaleList.Length < this.iMaleNameCnt)
            {
                return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            int MaleListObjPos;
            int MaleListObjUsedSize;
            int MaleListObjCount;
            for(MaleListObjCount=0; MaleListObjCount < this.iMaleNameCnt; ++MaleListObjCount)
            {
                // The position before the reservation is where the four-byte length prefix is
                // back-filled once the name has been written.
                MaleListObjPos = destBuf.getUsedSize();
                terrno = destBuf.reserve(sizeof(uint));

                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }

                MaleListObjUsedSize = destBuf.getUsedSize();
                

            // A name of 48 or more bytes could not fit a 48-byte slot together with its zero, so
            // it is rejected before anything is written for it.
            int iLen = TdrTypeUtil.cstrlen(this.aszMaleList[MaleListObjCount]);
            if(iLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            terrno = destBuf.writeCString(this.aszMaleList[MaleListObjCount], iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return  terrno;
            }
            // The terminating zero is written explicitly and is counted in the length prefix.
            terrno= destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return  terrno;
            }
            

                // The prefix is the bytes written since the reservation, which is the name length
                // plus one. For a 3-byte name the prefix is 4 and the entry takes 8 bytes. With
                // one such male name and no female names, the whole message is 1 + 4 + 8 + 4 = 17
                // bytes.
                MaleListObjUsedSize = destBuf.getUsedSize() - MaleListObjUsedSize;
                terrno = destBuf.writeUInt32((uint)MaleListObjUsedSize, MaleListObjPos);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }
            }

            // The female list follows immediately, with the same count checks, reservation and
            // back-filled prefix as the male list.
            terrno = destBuf.writeInt32(this.iFemaleNameCnt);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            if (0 > this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (5 < this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            if (this.aszFemaleList.Length < this.iFemaleNameCnt)
            {
                return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            int FemaleListObjPos;
            int FemaleListObjUsedSize;
            int FemaleListObjCount;
            for(FemaleListObjCount=0; FemaleListObjCount < this.iFemaleNameCnt; ++FemaleListObjCount)
            {
                FemaleListObjPos = destBuf.getUsedSize();
                terrno = destBuf.reserve(sizeof(uint));

                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }

                FemaleListObjUsedSize = destBuf.getUsedSize();
                

            int iLen = TdrTypeUtil.cstrlen(this.aszFemaleList[FemaleListObjCount]);
            if(iLen >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            terrno = destBuf.writeCString(this.aszFemaleList[FemaleListObjCount], iLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return  terrno;
            }
            terrno= destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return  terrno;
            }
            

                FemaleListObjUsedSize = destBuf.getUsedSize() - FemaleListObjUsedSize;
                terrno = destBuf.writeUInt32((uint)FemaleListObjUsedSize, FemaleListObjPos);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }
            }
            
            return terrno;
        }


        /// <summary>
        /// usedSize is set even on failure, to the read position reached when decoding stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
                
            usedSize = srcBuf.getUsedSize();
        
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            terrno  = srcBuf.readUInt8(ref this.bResult);
            
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            terrno = srcBuf.readInt32(ref this.iMaleNameCnt);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            // Same 0 to 5 range as pack, checked after the count has already been stored in the
            // field.
            if (0 > this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (5 < this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // A slots array shorter than the count is replaced by count one-byte slots, dropping
            // the old entries. Each slot then grows to its prefix length in the loop below.
            if (this.aszMaleList.Length < this.iMaleNameCnt)
            {
                byte[][] new_aszMaleList;
                 new_aszMaleList= new byte[this.iMaleNameCnt][];
                {
                for(int i = 0; i < this.iMaleNameCnt; ++i)
                {
                    new_aszMaleList[i] = new byte[1];
                }
                }
                
                this.aszMaleList = new_aszMaleList;
            }
            
            int MaleListObjCount;
            // Only the first count entries are read; slots past the count keep whatever they held
            // before.
            for(MaleListObjCount=0; MaleListObjCount < this.iMaleNameCnt; ++MaleListObjCount)
            {
                uint MaleListObjLen=0;
                
                // Each entry starts with its four-byte length prefix, which includes the
                // terminating zero.
                terrno = srcBuf.readUInt32(ref MaleListObjLen);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }

                // A prefix longer than the unread bytes fails here, before any allocation or copy.
                if(MaleListObjLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                
                // A slot is reallocated only when it is too small, to exactly the prefix length
                // and never above 48 bytes. A larger existing slot, such as the constructor's 48
                // bytes, is reused, so a slot can be longer than its string.
                if(MaleListObjLen > this.aszMaleList[MaleListObjCount].GetLength(0))
                {
                    if(MaleListObjLen <= LENGTH_aszMaleList)
                    {
                        this.aszMaleList[MaleListObjCount] = new byte[MaleListObjLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                

            // A zero prefix fails here; it never caused a reallocation above, because zero cannot
            // exceed a slot's size.
            if (1 > MaleListObjLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terrno = srcBuf.readCString(ref this.aszMaleList[MaleListObjCount], (int)MaleListObjLen);
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            // The last byte read must be the zero terminator, and the length cstrlen reports plus
            // one must equal the prefix. A prefix of 4 with bytes 'a','b','c',0 passes both
            // checks, while a prefix of 4 whose fourth byte is nonzero fails this first one.
            if(0 != this.aszMaleList[MaleListObjCount][MaleListObjLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iLen = TdrTypeUtil.cstrlen(this.aszMaleList[MaleListObjCount])+1;
            if(MaleListObjLen != iLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            }
            
            // The female list is decoded the same way, starting right after the last male entry.
            terrno = srcBuf.readInt32(ref this.iFemaleNameCnt);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            if (0 > this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (5 < this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            if (this.aszFemaleList.Length < this.iFemaleNameCnt)
            {
                byte[][] new_aszFemaleList;
                 new_aszFemaleList= new byte[this.iFemaleNameCnt][];
                {
                for(int i = 0; i < this.iFemaleNameCnt; ++i)
                {
                    new_aszFemaleList[i] = new byte[1];
                }
                }
                
                this.aszFemaleList = new_aszFemaleList;
            }
            
            int FemaleListObjCount;
            for(FemaleListObjCount=0; FemaleListObjCount < this.iFemaleNameCnt; ++FemaleListObjCount)
            {
                uint FemaleListObjLen=0;
                
                terrno = srcBuf.readUInt32(ref FemaleListObjLen);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }

                if(FemaleListObjLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                
                if(FemaleListObjLen > this.aszFemaleList[FemaleListObjCount].GetLength(0))
                {
                    if(FemaleListObjLen <= LENGTH_aszFemaleList)
                    {
                        this.aszFemaleList[FemaleListObjCount] = new byte[FemaleListObjLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                

            if (1 > FemaleListObjLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terrno = srcBuf.readCString(ref this.aszFemaleList[FemaleListObjCount], (int)FemaleListObjLen);
            if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            if(0 != this.aszFemaleList[FemaleListObjCount][FemaleListObjLen-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iLen = TdrTypeUtil.cstrlen(this.aszFemaleList[FemaleListObjCount])+1;
            if(FemaleListObjLen != iLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            }
            
            return terrno;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (buffer == null  ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
                
            usedSize = srcBuf.getUsedSize();
        
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            // load differs from unpack in more than this call: it reads fixed-size slots instead
            // of length-prefixed names.
            srcBuf.disableEndian();
        
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            terrno  = srcBuf.readUInt8(ref this.bResult);
            
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            
            
                // The count is stored as read with no range check, and it does not decide how many
                // slots follow.
                terrno = srcBuf.readInt32(ref this.iMaleNameCnt);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
                // An array with fewer than five slots is replaced by five one-byte slots, which
                // the loop below then enlarges.
                if (this.aszMaleList.Length < 5)
                {
                byte[][] new_aszMaleList;
                 new_aszMaleList= new byte[5][];
                {
                for(int i = 0; i < 5; ++i)
                {
                    new_aszMaleList[i] = new byte[1];
                }
                }
    
                this.aszMaleList = new_aszMaleList;
            }
            // Always reads five slots of 48 bytes each, first growing any slot smaller than 48
            // bytes to LENGTH_aszMaleList. With both lists the layout is 1 + 4 + 5 times 48 + 4 +
            // 5 times 48 = 489 bytes.
            for(int i = 0; i < 5; ++i)
            {
                int iLen = 48;
                if(this.aszMaleList[i].GetLength(0) < iLen)
                {
                    this.aszMaleList[i] = new byte[LENGTH_aszMaleList];
                }
                terrno = srcBuf.readCString(ref this.aszMaleList[i], iLen);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }
            }
            
            
                // The female count and its five 48-byte slots follow directly after the male slots
                // and are handled the same way.
                terrno = srcBuf.readInt32(ref this.iFemaleNameCnt);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
                if (this.aszFemaleList.Length < 5)
                {
                byte[][] new_aszFemaleList;
                 new_aszFemaleList= new byte[5][];
                {
                for(int i = 0; i < 5; ++i)
                {
                    new_aszFemaleList[i] = new byte[1];
                }
                }
    
                this.aszFemaleList = new_aszFemaleList;
            }
            for(int i = 0; i < 5; ++i)
            {
                int iLen = 48;
                if(this.aszFemaleList[i].GetLength(0) < iLen)
                {
                    this.aszFemaleList[i] = new byte[LENGTH_aszFemaleList];
                }
                terrno = srcBuf.readCString(ref this.aszFemaleList[i], iLen);
                if(TdrError.ErrorType.TDR_NO_ERROR != terrno)
                {
                    return terrno;
                }
            }
            
            return terrno;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            // The visual buffer's contents are copied out even when printing returns an error.
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            

            // The count is printed before its range is checked, so an out-of-range count still
            // appears in the text ahead of the error.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaleNameCnt]", "{0:d}", this.iMaleNameCnt);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            if (0 > this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (5 < this.iMaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            // Only the first iMaleNameCnt slots are printed, each labelled with its index.
            for (int index = 0; index < this.iMaleNameCnt; index++)
            {
                terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszMaleList]", index, this.aszMaleList[index]);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            }
            

            // The female count and names follow the same print-then-check order.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFemaleNameCnt]", "{0:d}", this.iFemaleNameCnt);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            
            if (0 > this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (5 < this.iFemaleNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            
            for (int index = 0; index < this.iFemaleNameCnt; index++)
            {
                terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszFemaleList]", index, this.aszFemaleList[index]);
            
            if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terrno;
            }
            }
            
            return terrno;
        }
        /// <summary>
        /// As in the other message types, the overload below never computes a size. This returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO unless the buffer check fails first, and sizeInfo is left
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
