/*
 * Converts five int32 fields to and from TDR buffers and prints them as text. pack and unpack move
 * the fields in declaration order, each taking 4 bytes, so a record is 20 bytes. load reads the
 * same order after calling disableEndian on the read buffer. Each byte[] overload checks the
 * array, wraps it and hands off to the matching buffer overload. Only version 25 exists, so cutVer
 * adds or drops no field here.
 */
namespace net
{
        public class JunGongTaskData:IPackable,IUnpackable,tsf4g_csharp_interface
        {
                /// <summary>
                /// BASEVERSION equals CURRVERSION, so after normalization the only cutVer that
                /// passes is 25; any nonzero cutVer below 25 fails.
                /// </summary>
                public static readonly uint BASEVERSION = 25;
                /// <summary>
                /// cutVer 0 or anything above 25 becomes 25.
                /// </summary>
                public static readonly uint CURRVERSION = 25;
                public int iTime;
                public int iTaskID;
                public int iFinishTimes;
                public int iCurrChgTimes;
                public int iCapAwardTimes;

        

                /// <summary>
                /// Leaves every field unchanged and reports success.
                /// </summary>
                public TdrError.ErrorType construct()
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                        return ret;
                }

                /**
                   * Pack all of the variables into the host buffer.
                   * @buffer : A buffer to pack the host's info into it.
                   * @size : The size of the host's info.
                   * @usedSize : The size after packing.
                   * @cutVer : A version of which the unnecessary fields will never be packed.
                   * @return : Zero if success, otherwise the error code is returned. 
                  */
                public	TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        // Rejects a null or empty array, or a size larger than the array, before
                        // any buffer object is built.
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrWriteBuf wBuf = new TdrWriteBuf(ref buffer, size);
                        TdrError.ErrorType ret = pack(ref wBuf, cutVer);
                        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                // Buffer and usedSize change only on success; example: a
                                // successful pack reports usedSize 20.
                                buffer = wBuf.getBeginPtr();
                                usedSize = wBuf.getUsedSize();
                        }
                        
                        return ret;
                }
                        
                public	TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                // Example: cutVer 0 or 99 becomes 25, so any cutVer from 25 upward
                                // gives the same 20-byte output.
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                // A nonzero cutVer below 25 stops here with nothing written.
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Pack the element : 'iTime'
                        ret = destBuf.writeInt32(iTime);
                        // A failed write returns at once; earlier bytes stay in destBuf, but the
                        // byte[] wrapper then leaves the caller's buffer and usedSize untouched.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iTaskID'
                        ret = destBuf.writeInt32(iTaskID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iFinishTimes'
                        ret = destBuf.writeInt32(iFinishTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iCurrChgTimes'
                        ret = destBuf.writeInt32(iCurrChgTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Pack the element : 'iCapAwardTimes'
                        ret = destBuf.writeInt32(iCapAwardTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                                                
                                // Reaching here means all five writes succeeded.
                                return ret;
                }

                public	TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                // Same argument checks as pack; nothing is read when they fail.
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf rBuf = new TdrReadBuf(ref buffer, size);
                        TdrError.ErrorType ret = unpack(ref rBuf, cutVer);
                        // usedSize is set even on failure and then counts the bytes consumed
                        // before the error, for example 8 if the third read fails.
                        usedSize = rBuf.getUsedSize();
                        return ret;
                }
                
                public	TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                // Fails before reading, so no field is changed.
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Unpack the element : 'iTime'
                        ret = srcBuf.readInt32(ref iTime);
                        // Each read writes straight into its field, so an error partway leaves a
                        // mix of new and old values.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iTaskID'
                        ret = srcBuf.readInt32(ref iTaskID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iFinishTimes'
                        ret = srcBuf.readInt32(ref iFinishTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iCurrChgTimes'
                        ret = srcBuf.readInt32(ref iCurrChgTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iCapAwardTimes'
                        ret = srcBuf.readInt32(ref iCapAwardTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                                                
                                // TDR_NO_ERROR once all five fields have been read.
                                return ret;
                }

                public	TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        // Same argument checks as unpack; nothing is read when they fail.
                        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
                        // usedSize is reported whether or not load succeeded.
                        usedSize = srcBuf.getUsedSize();
                        
                        return ret;
                }
                
                public	TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
                {
                        // Calls disableEndian on srcBuf before reading; apart from that, load
                        // reads the same five fields in the same order as unpack.
                        srcBuf.disableEndian();
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'use specified version to cut data.
                        if (cutVer == 0 || CURRVERSION < cutVer)
                        {
                                // Same version normalization as pack and unpack.
                                cutVer = CURRVERSION;
                        }

                        //'check cut limit.
                        if (BASEVERSION > cutVer)
                        {
                                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        }


                        //'Unpack the element : 'iTime'
                        ret = srcBuf.readInt32(ref iTime);
                        // As in unpack, an error here leaves the earlier fields already
                        // overwritten.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iTaskID'
                        ret = srcBuf.readInt32(ref iTaskID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iFinishTimes'
                        ret = srcBuf.readInt32(ref iFinishTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iCurrChgTimes'
                        ret = srcBuf.readInt32(ref iCurrChgTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                        //'Unpack the element : 'iCapAwardTimes'
                        ret = srcBuf.readInt32(ref iCapAwardTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                              
                
                                                
                                // TDR_NO_ERROR once all five fields have been read.
                                return ret;
                }

                public	TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
                {
                        TdrVisualBuf destBuf = new TdrVisualBuf();
                        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

                        // The text is assigned even after an error, so it may stop at the failing
                        // field.
                        buffer = destBuf.getVisualBuf();
                        return ret;
                }
                
                public	TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
                {
                        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                        //'Print the element :'iTime'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
                        // Fields are printed in declaration order, and the first failing print
                        // ends the method.
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iTaskID'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iFinishTimes'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishTimes]", "{0:d}", iFinishTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iCurrChgTimes'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrChgTimes]", "{0:d}", iCurrChgTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        //'Print the element :'iCapAwardTimes'
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCapAwardTimes]", "{0:d}", iCapAwardTimes);
                        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                        {
                                return ret;
                        }
                
                
                        // TDR_NO_ERROR here, since every print above returned early on error.
                        return ret;
                }

                public	TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
                {
                        // Unlike the other byte[] overloads, buffer is not compared with null
                        // here.
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                        {
                                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        }

                        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                        return ret;
                }
                
                public	TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
                {
                        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and never assigns
                        // sizeInfo.
                        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
                }
        }
}
