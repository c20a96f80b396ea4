/*
 * Four message classes convert themselves to and from binary buffers: a consignment result with
 * fee percentages and counted item and fee arrays, a cancel request holding one 64-bit id, a
 * cancel result holding one byte, and a buy-back request holding one reserved byte. In every class
 * the byte-array overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and delegate
 * to the buffer overloads, which write or read fields in declaration order and stop at the first
 * non-success code. pack and unpack are inverses of each other. load reads the same fields after
 * calling disableEndian, and visualize prints them as indented text. Every method first clamps the
 * requested cut version against BASEVERSION and CURRVERSION.
 */
using System;

namespace net
{
    /// <summary>
    /// Consignment result message. On the wire it is four floats, then the item count byte and that
    /// many item entries, then the fee count byte and that many fee entries. The counts bItemNum
    /// and bFeeNum are capped at 20 and 4.
    /// </summary>
    public class CSResRoleConsignmentItem: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Fills both arrays to their maximum size with fresh objects. pack, load and visualize
        /// then index any slot up to the cap without allocating, and unpack only has to grow an
        /// array that a caller replaced with a shorter one.
        /// </summary>
        public CSResRoleConsignmentItem ()
        {
            astItemList = new ClientConsignmentItemInfo[20];
            for (int i = 0; i < 20; i++)
            {
                astItemList[i] = new ClientConsignmentItemInfo();
            }
            astConsFee = new ConsignmentFee[4];
            for (int i = 0; i < 4; i++)
            {
                astConsFee[i] = new ConsignmentFee();
            }

        }
        /// <summary>
        /// Allocates nothing and resets no field, so the values set by the constructor stay in
        /// place, and it always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, and a size larger than the array. Only the first size
        /// bytes are handed to the writer. usedSize and buffer are updated only when packing
        /// succeeds, so after a failure usedSize still holds the caller's old value.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize= destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// The version clamp maps 0, meaning "current", and any value above CURRVERSION down to
        /// CURRVERSION. With both constants at 1, a cutVer of 0, 1 or 7 all become 1, so the
        /// BASEVERSION check cannot fail with these values.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The four percentages are written in this fixed order, and unpack and load read them
            // back in the same order, so reordering any of these lines changes the wire layout.
            iRet = destBuf.writeFloat(fAddItemFeePercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fBuyItemFeePercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fAddGoldFeePercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeFloat(fBuySilverFeePercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeUInt8(bItemNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  	return iRet;
            // The count byte is already in the buffer when this cap is checked. A bItemNum of 21
            // writes that byte and then returns TDR_ERR_REFER_SURPASS_COUNT.
            if (20 <bItemNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Covers a caller who assigned a shorter array. For example, astItemList of length 5
            // with bItemNum 8 returns TDR_ERR_VAR_ARRAY_CONFLICT before any entry is written.
            if (astItemList.Length < bItemNum )
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}
            // Only the counted prefix is serialized. With bItemNum 3, entries 0 to 2 are packed
            // and slots 3 to 19 are ignored. Each entry receives the already clamped cutVer.
            for (int i = 0; i < bItemNum ; i++)
            {	
                iRet = astItemList[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }

            // The fee section follows the same pattern as the items, with a cap of 4 instead of
            // 20.
            iRet = destBuf.writeUInt8(bFeeNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  	return iRet;
            if (4 <bFeeNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astConsFee.Length < bFeeNum )
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;	
			}
            for (int i = 0; i < bFeeNum ; i++)
            {	
                iRet = astConsFee[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }
            return iRet;
		}

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so the caller can see how
        /// many bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
 			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize= srcBuf.getUsedSize();
            return iRet;	
		}

        /// <summary>
        /// Reads fields in exactly the order pack wrote them. A failure partway leaves the fields
        /// read so far overwritten and the rest untouched.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readFloat(ref fAddItemFeePercent );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fBuyItemFeePercent );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fAddGoldFeePercent );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fBuySilverFeePercent );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            
            iRet = srcBuf.readUInt8(ref bItemNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  return iRet;
            // The count is validated before any entry is read, so a count byte of 25 stops
            // decoding without touching astItemList.
            if (20 < bItemNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
				// The array is replaced only when it is too short for the count. A longer array is
				// reused, so with the constructor's 20 slots a count of 3 overwrites slots 0 to 2,
				// and slots 3 to 19 keep whatever they held before.
				if (astItemList.Length < bItemNum )
				{
                    astItemList = new  ClientConsignmentItemInfo[bItemNum];
            		for (int i = 0; i < bItemNum; i++)
    				{
    		    		astItemList[i] = new ClientConsignmentItemInfo();
    				}
				}
            for (int i = 0; i < bItemNum ; i++)
            {	
                iRet = astItemList[i].unpack(ref srcBuf,cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }

            // The fee count is checked and the fee array is grown exactly as the items are, with a
            // cap of 4.
            iRet = srcBuf.readUInt8(ref bFeeNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  return iRet;
            if (4 < bFeeNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
				if (astConsFee.Length < bFeeNum )
				{
                    astConsFee = new  ConsignmentFee[bFeeNum];
            		for (int i = 0; i < bFeeNum; i++)
    				{
    		    		astConsFee[i] = new ConsignmentFee();
    				}
				}
            for (int i = 0; i < bFeeNum ; i++)
            {	
                iRet = astConsFee[i].unpack(ref srcBuf,cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }

			return iRet;
		}

        /// <summary>
        /// Uses the same buffer checks as unpack, and reports usedSize whether or not load
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
 		 	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
  			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize= srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called on the reader before anything is read. The same srcBuf is then
        /// passed to every nested load, so the whole item and fee arrays are read through that
        /// reader state.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readFloat(ref fAddItemFeePercent );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fBuyItemFeePercent );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fAddGoldFeePercent );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readFloat(ref fBuySilverFeePercent );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Here the count byte is stored but neither checked nor used as a loop bound. load
            // always consumes all 20 item entries and then all 4 fee entries, so a bItemNum of 3
            // still reads 20 item records.
            iRet = srcBuf.readUInt8(ref bItemNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  return iRet;
				// Guarantees 20 slots before the fixed-length loop. A caller-assigned shorter
				// array is discarded together with its contents.
				if (astItemList.Length < 20 )
				{
                    astItemList = new  ClientConsignmentItemInfo[20];
            		for (int i = 0; i < 20; i++)
    				{
    		    		astItemList[i] = new ClientConsignmentItemInfo();
    				}
				}
            for (int i = 0; i < 20 ; i++)
            {	
                iRet = astItemList[i].load(ref srcBuf,cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }
            // Like bItemNum above, bFeeNum is only stored, and exactly 4 fee entries follow
            // regardless of its value.
            iRet = srcBuf.readUInt8(ref bFeeNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  return iRet;
				if (astConsFee.Length < 4 )
				{
                    astConsFee = new  ConsignmentFee[4];
            		for (int i = 0; i < 4; i++)
    				{
    		    		astConsFee[i] = new ConsignmentFee();
    				}
				}
            for (int i = 0; i < 4 ; i++)
            {	
                iRet = astConsFee[i].load(ref srcBuf,cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
            }
			return iRet;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error is
		/// returned, so partial output up to the failing field is still delivered.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
            TdrVisualBuf buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
		}

		/// <summary>
		/// Prints each field with its bracketed name. Each count is checked against its cap only
		/// after it has been printed, so an out-of-range count appears in the text before
		/// TDR_ERR_REFER_SURPASS_COUNT is returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fAddItemFeePercent]","{0:g}",fAddItemFeePercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fBuyItemFeePercent]","{0:g}",fBuyItemFeePercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fAddGoldFeePercent]","{0:g}",fAddGoldFeePercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fBuySilverFeePercent]","{0:g}",fBuySilverFeePercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bItemNum]","{0:d}",bItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (20 <bItemNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
                for (int i = 0; i < bItemNum ; i++)
                {	
                // Null slots are skipped without any output line, so the printed indices can have
                // gaps.
                if (astItemList[i] != null ) // NULL is not permitted
                {
    				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astItemList]",i,true);
    				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                    // A negative indent is passed unchanged to nested entries, while zero or more
                    // is increased by one. An indent of 2 prints item fields at level 3.
                    if (0 > indent)
                    {
                        iRet = astItemList[i].visualize(ref destBuf,indent,separator); 
                    }
                    else
                    {
                        iRet = astItemList[i].visualize(ref destBuf,indent+1,separator); 
                    }
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
                }
                }
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bFeeNum]","{0:d}",bFeeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            if (4 <bFeeNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
                // The fee loop prints only the first bFeeNum entries, skipping nulls like the item
                // loop.
                for (int i = 0; i < bFeeNum ; i++)
                {	
                if (astConsFee[i] != null ) // NULL is not permitted
                {
    				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astConsFee]",i,true);
    				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                    // The same indent rule applies to fee entries as to items.
                    if (0 > indent)
                    {
                        iRet = astConsFee[i].visualize(ref destBuf,indent,separator); 
                    }
                    else
                    {
                        iRet = astConsFee[i].visualize(ref destBuf,indent+1,separator); 
                    }
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
                }
                }
			return iRet;
		}

        /// <summary>
        /// There is no null check here, only an empty or oversized size check. The reader is then
        /// handed to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
         	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
         		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet =  getSizeInfo(srcBuf,ref sizeInfo);
         	return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so the caller's
        /// value is left as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
        /// <summary>
        /// Both the lowest and the highest accepted cut version are 1, which is why every clamped
        /// cutVer in this class ends up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        // 客户端上架物品信息 
        public float fAddItemFeePercent;	//上架物品手续费比例 
        public float fBuyItemFeePercent;	//购买物品手续费比例 
        public float fAddGoldFeePercent;	//上架金币手续费比例 
        public float fBuySilverFeePercent;	//购买银币手续费比例 
        /// <summary>
        /// Number of leading astItemList entries that pack, unpack and visualize use. Valid range
        /// is 0 to 20, and load stores it without bounding its loop by it.
        /// </summary>
        public byte bItemNum; 	
        public ClientConsignmentItemInfo [] astItemList; 
        /// <summary>
        /// Number of leading astConsFee entries used, 0 to 4 in the same way as bItemNum.
        /// </summary>
        public byte bFeeNum; 	
        public ConsignmentFee [] astConsFee; 

    };

    /// <summary>
    /// Cancel request whose whole payload is the single 64-bit ullConsignmentGID, so pack, unpack
    /// and load each touch exactly that one value.
    /// </summary>
    public class CSReqCancelConsignmentItem: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// The empty constructor leaves ullConsignmentGID at 0 until it is assigned or read.
        /// </summary>
        public CSReqCancelConsignmentItem ()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
        }

        /// <summary>
        /// Uses the same buffer checks as the other classes, and usedSize and buffer are updated
        /// only on success.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize= destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Applies the version clamp before writing; with both constants at 1, every cutVer becomes
        /// 1.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The only field written, so on success usedSize equals the space writeUInt64 takes.
            iRet = destBuf.writeUInt64(ullConsignmentGID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
		}

        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
 			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize= srcBuf.getUsedSize();
            return iRet;	
		}

        /// <summary>
        /// The inverse of pack. It reads the one id back, and on failure the field keeps its
        /// previous value.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref ullConsignmentGID );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
 		 	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
  			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize= srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called before the single read, as in every load here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullConsignmentGID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
            TdrVisualBuf buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The id is printed with the integer format "{0:d}", one line at the given indent.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullConsignmentGID]","{0:d}",ullConsignmentGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
         	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
         		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet =  getSizeInfo(srcBuf,ref sizeInfo);
         	return iRet;
        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public ulong ullConsignmentGID; 	//物品制作ID 

    };
        /// <summary>
        /// Cancel result whose payload is the one byte bResult. The meanings of its values are
        /// listed on the field.
        /// </summary>
        public class CSResCancelConsignmentItem: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public CSResCancelConsignmentItem ()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
        }

        /// <summary>
        /// The wrapper rejects a null, empty or too-small buffer, and updates buffer and usedSize
        /// only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize= destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// After the version clamp, exactly one UInt8 is written, so a successful pack uses one
        /// byte of the buffer.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bResult );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
		}

        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
 			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize= srcBuf.getUsedSize();
            return iRet;	
		}

        /// <summary>
        /// Reads the one result byte. The value is stored as read, with no check against the listed
        /// codes.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bResult );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
 		 	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
  			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize= srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called before the single byte is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bResult );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
            TdrVisualBuf buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Printed with "{0:d}", so the result code appears as a decimal number.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bResult]","{0:d}",bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
         	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
         		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet =  getSizeInfo(srcBuf,ref sizeInfo);
         	return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public byte bResult; 	//撤回结果 0 - 一口价道具已卖出 1 - 正常撤回 2 - 道具状态不允许或容器没有空间 

    };

    /// <summary>
    /// Buy-back request whose only content is the reserved byte bReserve, so the message is a
    /// one-byte payload.
    /// </summary>
    public class CSReqBuyBackItemInfo: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public CSReqBuyBackItemInfo ()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
        }

        /// <summary>
        /// Same buffer checks as the other classes, and the outputs are written back only on
        /// success.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize= destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes only bReserve, after clamping cutVer to 1.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bReserve );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
		}

        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
 			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize= srcBuf.getUsedSize();
            return iRet;	
		}

        /// <summary>
        /// Reads the single reserved byte back. A failure leaves bReserve unchanged.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bReserve );
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
 		 	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
  			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize= srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// disableEndian is called before reading the one byte, as in the other load methods.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // version less than baseversion is wrong
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bReserve );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
            TdrVisualBuf buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The one printed line shows bReserve in decimal at the given indent.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bReserve]","{0:d}",bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
         	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
         		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet =  getSizeInfo(srcBuf,ref sizeInfo);
         	return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every clamped cutVer in this class is 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public byte bReserve; 	//预留 
        
    };
}
