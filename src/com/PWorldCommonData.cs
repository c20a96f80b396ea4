/*
 * Serializes one player-progress record to and from a byte buffer, and renders it as indented
 * text. The array-based pack, unpack and load overloads check the array and size, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and delegate to the overloads that walk the fields in one fixed
 * order; that order is the wire layout, so pack and unpack must list the fields identically. pack,
 * unpack and visualize use only the first iFinishCnt entries of astPWorldFinishList, while load
 * always reads all 512 slots. Each PWorldFinishNode and the nested ClinetPWorldData is handed to
 * its own method with the same cutVer, and every method returns the first non-success error code
 * it meets.
 */
namespace com
{
    namespace tencent
    {
        namespace protocol
        {

            namespace tsf4g_tdr_csharp
            {

            }
        }
    }
}
namespace net
{

    /// <summary>
    /// Holds scalar counters and ids, a 512-slot list and one nested record, all as public fields;
    /// unpack and load overwrite these fields in place one by one, so a call that fails partway
    /// leaves earlier fields updated and later ones unchanged.
    /// </summary>
    public class PWorldCommonData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so every cutVer given to pack, unpack or load resolves to 1: 0
        /// becomes 1, 7 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public uint dwRecentChooseFamousPWorldID;
        public int iPowerValue;
        public int iLastGenPowerTm;
        public int iTodayBuyPowerCnt;
        /// <summary>
        /// Number of meaningful entries in astPWorldFinishList; pack, unpack and visualize succeed
        /// only when it lies in 0..512.
        /// </summary>
        public int iFinishCnt;
        /// <summary>
        /// Capacity 512 is set by the constructor and matches the 512 bounds in pack, unpack,
        /// visualize and load; pack, unpack and visualize treat only the first iFinishCnt slots as
        /// meaningful.
        /// </summary>
        public PWorldFinishNode[] astPWorldFinishList;
        public uint dwLastFinishStoryPWorldID;
        public uint dwHighClimbTowerPWorldID;
        public short iResetClimbTowerCnt;
        public uint dwCurFinishedClimbTowerPWorldID;
        public int iAutoChallengeStartTm;
        public int iAutoChallengeStopTm;
        public int iAutoChallengeTotalTm;
        public ClinetPWorldData stClinetPWorldData;

        /// <summary>
        /// Preallocates all 512 list nodes and the nested record, so unpack and load can read into
        /// existing objects and the non-growing paths never meet a null slot.
        /// </summary>
        public PWorldCommonData()
        {
            astPWorldFinishList = new PWorldFinishNode[512];
            for (int i = 0; i < 512; i++)
            {
                astPWorldFinishList[i] = new PWorldFinishNode();
            }
            stClinetPWorldData = new ClinetPWorldData();
        }
        /// <summary>
        /// Does no initialization and always reports success; the field defaults come from the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before packing. On
        /// success, buffer is replaced by the write buffer's begin pointer and usedSize receives
        /// the number of bytes written; on failure, both keep the values the caller passed.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
			    buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


       
        /// <summary>
        /// Writes the fields in declaration order. The layout is five 4-byte values (20 bytes),
        /// then iFinishCnt nodes, then 4+4+2+4+4+4+4 = 26 bytes of scalars, then the nested record.
        /// unpack reads this same sequence back.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION; the result
                // is passed unchanged to every nested pack call.
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = destBuf.writeUInt32(
                    dwRecentChooseFamousPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iPowerValue);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iLastGenPowerTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iTodayBuyPowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iFinishCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // These checks run after the count's 4 bytes are already in destBuf, so a count of
                // -1 or 600 fails the call with those bytes written.
                if (0 > iFinishCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                
                if (512 < iFinishCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Stops a list that was swapped for a shorter array from being indexed past its
                // end: for example, Length 3 with iFinishCnt 10 returns
                // TDR_ERR_VAR_ARRAY_CONFLICT.
                if (astPWorldFinishList.Length < iFinishCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }

                // Only slots 0..iFinishCnt-1 are serialized; later slots are neither checked nor
                // written.
                for (int iPWorldFinishListIndex = 0; iPWorldFinishListIndex < iFinishCnt; iPWorldFinishListIndex++)
                {
                    ret = astPWorldFinishList[iPWorldFinishListIndex].pack(
                        ref destBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

            
                ret = destBuf.writeUInt32(
                    dwLastFinishStoryPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeUInt32(
                    dwHighClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt16(
                    iResetClimbTowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeUInt32(
                    dwCurFinishedClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iAutoChallengeStartTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iAutoChallengeStopTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = destBuf.writeInt32(
                    iAutoChallengeTotalTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The nested record is written last, directly after iAutoChallengeTotalTm, using
                // the same clamped cutVer.
                ret = stClinetPWorldData.pack(
                    ref destBuf,
                    cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

        /// <summary>
        /// Uses the same array checks as the pack wrapper, but sets usedSize from the read buffer
        /// whether or not unpack succeeded, so after a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads the fields back in exactly pack's order and width into this object. A difference
        /// in order or width between the two methods would shift every later field.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readUInt32(
                    ref dwRecentChooseFamousPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iPowerValue);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iLastGenPowerTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iTodayBuyPowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iFinishCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The count read from the input is range-checked before any node is touched, so an
                // out-of-range count stops the read with iFinishCnt already overwritten.
                if (0 > iFinishCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                
                if (512 < iFinishCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Grows the list only when it is shorter than the count. With the constructor's
                // 512 slots and the 512 cap above, this branch runs only if the array was replaced
                // by a shorter one; otherwise the existing nodes are reused and overwritten.
                if (astPWorldFinishList.Length < iFinishCnt)
                {
                    astPWorldFinishList = new PWorldFinishNode[iFinishCnt];
                    for (int i = 0; i < iFinishCnt; i++)
                    {
                        astPWorldFinishList[i] = new PWorldFinishNode();
                    }
                }

                // Slots at or after iFinishCnt keep whatever they held before this call.
                for (int iPWorldFinishListIndex = 0; iPWorldFinishListIndex < iFinishCnt; iPWorldFinishListIndex++)
                {
                    ret = astPWorldFinishList[iPWorldFinishListIndex].unpack(
                        ref srcBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

            
                ret = srcBuf.readUInt32(
                    ref dwLastFinishStoryPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt32(
                    ref dwHighClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt16(
                    ref iResetClimbTowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt32(
                    ref dwCurFinishedClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeStartTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeStopTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeTotalTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = stClinetPWorldData.unpack(
                    ref srcBuf,
                    cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Applies the same array checks and the same usedSize handling as the unpack wrapper,
            /// but delegates to load.
            /// </summary>
            public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads a fixed-size layout: unlike unpack, it does not range-check iFinishCnt and always
        /// reads all 512 list slots, so the input must hold every slot whatever the count. It first
        /// calls disableEndian on srcBuf, which pack and unpack do not do.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                srcBuf.disableEndian();

                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readUInt32(
                    ref dwRecentChooseFamousPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iPowerValue);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iLastGenPowerTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iTodayBuyPowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = srcBuf.readInt32(
                    ref iFinishCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Restores a full 512-slot array if the list was replaced by a shorter one,
                // because the loop below indexes all 512 slots.
                if (astPWorldFinishList.Length < 512)
                {
                    astPWorldFinishList = new PWorldFinishNode[512];
                    for (int i = 0; i < 512; i++)
                    {
                        astPWorldFinishList[i] = new PWorldFinishNode();
                    }
                }

                // Consumes 512 nodes from the input regardless of iFinishCnt; with iFinishCnt 3,
                // all 512 are still read.
                for (int iPWorldFinishListIndex = 0; iPWorldFinishListIndex < 512; iPWorldFinishListIndex++)
                {
                    ret = astPWorldFinishList[iPWorldFinishListIndex].load(
                        ref srcBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

            
                ret = srcBuf.readUInt32(
                    ref dwLastFinishStoryPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt32(
                    ref dwHighClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt16(
                    ref iResetClimbTowerCnt);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt32(
                    ref dwCurFinishedClimbTowerPWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeStartTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeStopTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readInt32(
                    ref iAutoChallengeTotalTm);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The nested record is loaded last with the same clamped cutVer, mirroring the
                // position it has in pack.
                ret = stClinetPWorldData.load(
                    ref srcBuf,
                    cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and assigns its text to buffer even when ret is an
        /// error, so the caller receives whatever text was produced.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints each scalar as a "[name]" entry in decimal through printVariable, then the list
        /// entries and the nested record as headed sub-blocks. A negative indent is passed to
        /// children unchanged, while a non-negative indent grows by one at each nesting level.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRecentChooseFamousPWorldID]", "{0:d}", dwRecentChooseFamousPWorldID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPowerValue]", "{0:d}", iPowerValue);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastGenPowerTm]", "{0:d}", iLastGenPowerTm);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayBuyPowerCnt]", "{0:d}", iTodayBuyPowerCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishCnt]", "{0:d}", iFinishCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Applies the same range checks as pack, but only after iFinishCnt itself has been
            // printed, so an invalid count still appears in the output.
            if (0 > iFinishCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (512 < iFinishCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int iPWorldFinishListIndex = 0; iPWorldFinishListIndex < iFinishCnt; iPWorldFinishListIndex++)
            {
                // Null slots are skipped without a header, so the printed indexes can have gaps.
                if (astPWorldFinishList[iPWorldFinishListIndex] == null)
                {
                    continue;
                }

                // Prints a header carrying the slot index before the node's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astPWorldFinishList]", iPWorldFinishListIndex, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Indent 0 renders the node at indent 1, and indent 2 renders it at 3; indent -1
                // stays -1 for the child.
                if (indent < 0)
                {
                    ret = astPWorldFinishList[iPWorldFinishListIndex].visualize(ref destBuf , indent, separator);
                }
                else
                {
                    ret = astPWorldFinishList[iPWorldFinishListIndex].visualize(ref destBuf , indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastFinishStoryPWorldID]", "{0:d}", dwLastFinishStoryPWorldID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHighClimbTowerPWorldID]", "{0:d}", dwHighClimbTowerPWorldID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetClimbTowerCnt]", "{0:d}", iResetClimbTowerCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurFinishedClimbTowerPWorldID]", "{0:d}", dwCurFinishedClimbTowerPWorldID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAutoChallengeStartTm]", "{0:d}", iAutoChallengeStartTm);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAutoChallengeStopTm]", "{0:d}", iAutoChallengeStopTm);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAutoChallengeTotalTm]", "{0:d}", iAutoChallengeTotalTm);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Prints a header for the nested record, whose fields follow at the adjusted indent.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stClinetPWorldData]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (indent < 0)
            {
                ret = stClinetPWorldData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stClinetPWorldData.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

         /// <summary>
         /// Checks only the array's length and the size before wrapping the array; the overload
         /// below ignores the buffer.
         /// </summary>
         public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
