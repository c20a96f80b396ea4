/*
 * Holds a ride summary made of a header of scalar fields, a list of RideInfo entries and a
 * trailing group of XiLian fields, and converts it to and from byte buffers. pack and unpack use a
 * variable layout: right after the bRideCnt byte they write or read bRideCnt entries, with the
 * count bounded by 6. load reads bRideCnt but always loads six entries through RideInfo.load, so
 * with bRideCnt at 2, unpack reads two entries where load reads six. Each byte[] overload
 * validates the array, wraps it and delegates to the buffer overload. Every buffer overload clamps
 * cutVer first and passes it on to each RideInfo call. visualize prints the header, then each
 * non-null entry one level deeper, then the trailing fields.
 */
using net;
namespace net
{
      public class CSSyncRideInfo:IPackable, IUnpackable	, tsf4g_csharp_interface
      {

            /// <summary>
            /// Both are 1, so every cutVer passed to this class, and on to RideInfo, becomes 1.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;



            public byte	bType ;		//变身类型， RIDE_LEVEL 骑乘，TRANS_FORM 变身
            public byte	bBreedCnt;		//一共培养过多少次, 同RideInfo里bBreedCnt
            public byte	bMaxBreedCnt;		//最大可培养次数
            public byte	bState;		//变身状态,状态见 RIDE_OPERATE_TYPE 
            public ulong	ullMajorRide;		//主骑宠 如果为0表示没有主骑乘
            /// <summary>
            /// Moved as an unsigned 16-bit value by writeUInt16 and readUInt16, so it holds 0 to
            /// 65535.
            /// </summary>
            public ushort	iTotalBreedTime;		//总共已经用了多长时间培养
            /// <summary>
            /// Count of stRideInfo entries that pack and unpack move; both reject values above 6,
            /// while load reads it but always loads six entries.
            /// </summary>
            public byte	bRideCnt;		//已拥有的骑乘数量
            /// <summary>
            /// Six slots, matching the limit of 6 used by pack, unpack, load and visualize; pack
            /// and unpack move only the first bRideCnt of them.
            /// </summary>
            public RideInfo[]	stRideInfo = new RideInfo[6];


            /// <summary>
            /// The six XiLian fields follow the ride list in every layout, in declaration order;
            /// bXiLianMoneyType is a single byte and the rest are signed 32-bit.
            /// </summary>
            public int	iXiLianItemNO;		//洗练使用的道具编号
            public int	iXiLianItemCnt;		//洗练使用的道具数量
            public byte	bXiLianMoneyType;		//洗练使用的货币类型
            public int	iXiLianMoneyCnt;		//洗练使用的货币数量
            public int	iCurXiLianCnt;		//当前已经洗练了多少次
            public int	iMaxXiLianCnt;		//最大可洗练次数，即品阶


            public CSSyncRideInfo()
            {
                  // Fills all six slots so that, on a new instance, pack and unpack can use any
                  // entry below 6.
                  for ( int i=0; i<6; ++ i ) 
                  {
                        this.stRideInfo[i] = new RideInfo();
                  }
            }

            /// <summary>
            /// Returns success and changes no field, not even the ride entries.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                  return ret;
            }



            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  // Rejects a null or empty array, and a size past its end such as size 100 on a
                  // 64-byte array, before any write.
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
                  TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);
                  // buffer and usedSize change only on success; a failure midway leaves usedSize
                  // as passed even though part of the data was written.
                  if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
                        buffer = tempWriteBuf.getBeginPtr();  
                        usedSize = tempWriteBuf.getUsedSize(); 
                  }

                  return ret;
            }


            /// <summary>
            /// Stops at the first failing write and returns its error, so destBuf may hold a
            /// partial message.
            /// </summary>
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer=0)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  // 0 selects the current version and larger values are capped: a cutVer of 0 or 9
                  // becomes 1, and that value is passed to each RideInfo.pack.
                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  // Not taken once the clamp has run, since cutVer is then 1 and BASEVERSION is 1.
                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  // Header fields go out in fixed order: bType, bBreedCnt, bMaxBreedCnt, bState,
                  // ullMajorRide, iTotalBreedTime, bRideCnt.
                  ret = destBuf.writeUInt8( bType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt8( bBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt8( bMaxBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt8( bState );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt64( ullMajorRide );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt16( iTotalBreedTime );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt8( bRideCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  // Checked after bRideCnt has already been written, so on this error the
                  // destination holds the header; for example, bRideCnt 7 writes all seven header
                  // fields, then fails.
                  if  (bRideCnt > 6) 
                  {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                  }
                  // Guards against a replaced stRideInfo array shorter than the count, such as a
                  // 3-slot array with bRideCnt 5.
                  if  (stRideInfo.Length < bRideCnt) 
                  {
                        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                  }
                  // Only entries 0 to bRideCnt-1 are written, each with the same cutVer; with
                  // bRideCnt 0 no entry is written and the XiLian fields follow the count
                  // directly.
                  for (int i=0; i<bRideCnt; ++i) 
                  {
                        // Each entry packs itself into the same destBuf, and its error ends the
                        // whole pack.
                        ret = stRideInfo[i].pack(ref destBuf, cutVer);
                        if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                        {
                              return ret;
                        }

                  }



                  // The trailing fields follow the last packed entry, so their position depends on
                  // bRideCnt and on each entry's packed length.
                  ret = destBuf.writeInt32( iXiLianItemNO );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeInt32( iXiLianItemCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeUInt8( bXiLianMoneyType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeInt32( iXiLianMoneyCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeInt32( iCurXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = destBuf.writeInt32( iMaxXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


            public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
            {
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = unpack(ref tempReadBuf, cutVer);
                  // Taken from the read buffer after every attempt, success or not.
                  usedSize = tempReadBuf.getUsedSize(); 

                  return ret;
            }


            /// <summary>
            /// Reads in exactly the order pack writes, with the same bound of 6 on bRideCnt.
            /// </summary>
            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer=0 )
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  // Fields are overwritten as they are read, so a failure partway leaves earlier
                  // fields with new values and later ones with old values.
                  ret = srcBuf.readUInt8( ref bType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bMaxBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bState );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt64( ref ullMajorRide );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt16( ref iTotalBreedTime );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  // bRideCnt is stored before the range check, so a rejected count such as 9
                  // remains in the field after the error.
                  ret = srcBuf.readUInt8( ref bRideCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  if  (bRideCnt > 6) 
                  {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                  }
                  // Grows the array only when it has fewer slots than bRideCnt, replacing it with
                  // exactly bRideCnt fresh entries; a 6-slot array is kept and refilled in place.
                  if  (stRideInfo.Length < bRideCnt) 
                  {
                        stRideInfo = new RideInfo[bRideCnt];
                        for ( int i=0; i<bRideCnt; ++i ) 
                        {
                              this.stRideInfo[i] = new RideInfo();
                        }
                  }
                  // Entries at index bRideCnt and above are not read and keep their previous
                  // contents.
                  for (int i=0; i<bRideCnt; ++i) 
                  {
                        // Each entry reads from the shared srcBuf with the same cutVer, and its
                        // first error ends the whole unpack.
                        ret = stRideInfo[i].unpack(ref srcBuf, cutVer);
                        if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                        {
                              return ret;
                        }

                  }



                  // Read right after the last entry, mirroring the order pack uses.
                  ret = srcBuf.readInt32( ref iXiLianItemNO );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iXiLianItemCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bXiLianMoneyType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iXiLianMoneyCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iCurXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iMaxXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


	      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
	      {
                  if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = load(ref tempReadBuf, cutVer);
                  // usedSize is set from the read buffer even when load returned an error.
                  usedSize = tempReadBuf.getUsedSize(); 

	            return ret;
	      }



            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer=0 )
            {
                  // Called on srcBuf before any read, and the same srcBuf is then handed to each
                  // RideInfo.load.
                  srcBuf.disableEndian();

                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  if  (cutVer == 0 || cutVer > CURRVERSION) 
                  {
                        cutVer = CURRVERSION;
                  }


                  if (cutVer < BASEVERSION) 
                  {
                        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                  }


                  ret = srcBuf.readUInt8( ref bType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bMaxBreedCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bState );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt64( ref ullMajorRide );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt16( ref iTotalBreedTime );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  // Read but neither range-checked nor used to size the loop below, unlike in
                  // unpack.
                  ret = srcBuf.readUInt8( ref bRideCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  // Grows the array to six fresh entries only when it is shorter than six; a
                  // longer array is kept.
                  if  (stRideInfo.Length < 6) 
                  {
                        stRideInfo = new RideInfo[6];
                        for ( int i=0; i<6; ++i ) 
                        {
                              this.stRideInfo[i] = new RideInfo();
                        }
                  }
                  // Exactly six entries are loaded whatever bRideCnt says; with bRideCnt 2, unpack
                  // reads two entries but this loop reads six.
                  for (int i=0; i<6; ++i) 
                  {
                        // Uses RideInfo.load rather than unpack for every slot.
                        ret = stRideInfo[i].load(ref srcBuf, cutVer);
                        if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                        {
                              return ret;
                        }

                  }



                  // These reads start after the sixth loaded entry, not after entry bRideCnt as in
                  // unpack.
                  ret = srcBuf.readInt32( ref iXiLianItemNO );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iXiLianItemCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readUInt8( ref bXiLianMoneyType );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iXiLianMoneyCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iCurXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 


                  ret = srcBuf.readInt32( ref iMaxXiLianCnt );
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) {
                        return ret;
                  } 

                  return ret;
            }


	      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	      {
		        TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
		        TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
		        // buffer gets the collected text even when visualize stopped on an error.
		        buffer = tempVisualBuf.getVisualBuf();

		        return ret;
	      }


            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]","{0:d}",bType);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBreedCnt]","{0:d}",bBreedCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxBreedCnt]","{0:d}",bMaxBreedCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  // Here bState prints in decimal, while bXiLianMoneyType below prints as two hex
                  // digits.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]","{0:d}",bState);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMajorRide]","{0:d}",ullMajorRide);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalBreedTime]","{0:d}",iTotalBreedTime);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRideCnt]","{0:d}",bRideCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  // The same upper bound as pack; a count of 7 fails after the header lines are
                  // already in destBuf.
                  if  (bRideCnt > 6) 
                  {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                  }
                  for ( int i=0; i< bRideCnt; ++i)
                  {
                        // Null slots are skipped without output, so the printed list can have
                        // fewer entries than bRideCnt.
                        if  (null == stRideInfo[i]) 
                        {
                              continue;
                        }
                        // Emits an [stRideInfo] line tagged with index i before the entry's own
                        // fields.
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRideInfo]", i, true);
                        if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                        {
                              return ret;
                        }

                        // A negative indent is passed through unchanged; otherwise each entry is
                        // printed one level deeper, so indent 2 gives 3.
                        if  (0 > indent) 
                        {
                              ret = stRideInfo[i].visualize(ref destBuf, indent, separator);
                        }
                        else
                        {
                              ret = stRideInfo[i].visualize(ref destBuf, indent+1, separator);
                        }

                        if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                        {
                              return ret;
                        }
                  }



                  // Trailing fields print after the whole list at the caller's indent, not the
                  // deeper entry indent.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXiLianItemNO]","{0:d}",iXiLianItemNO);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXiLianItemCnt]","{0:d}",iXiLianItemCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  // 0x{0:x2} shows the byte as two lowercase hex digits; for example, 255 becomes
                  // 0xff.
                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bXiLianMoneyType]","0x{0:x2}",bXiLianMoneyType);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXiLianMoneyCnt]","{0:d}",iXiLianMoneyCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurXiLianCnt]","{0:d}",iCurXiLianCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }


                  ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxXiLianCnt]","{0:d}",iMaxXiLianCnt);
                  if ( ret != TdrError.ErrorType.TDR_NO_ERROR ) 
                  {
                        return ret;
                  }

                  return ret;
            }


            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
            {
                  // Checks length and size only, then forwards to the overload below, which never
                  // reads the buffer.
                  if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                  }

                  TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
                  TdrError.ErrorType ret = getSizeInfo(tempReadBuf, ref sizeInfo);

                  return ret;
            }

            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
            {            

                  // Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left as passed.
                  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }


      }
}
