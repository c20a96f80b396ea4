/*
 * Serializes one record of thirteen numeric fields to and from a byte buffer in a fixed order, and
 * prints it as text. The byte[] overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Other records, such as the
 * round record, call those buffer overloads directly to nest this one inside their own layout.
 * pack, unpack and load normalize cutVer the same way, then handle every field in declaration
 * order and stop at the first nonzero result. load differs from unpack only in calling
 * disableEndian on the read buffer first.
 */
using System;


namespace net
{
    public class FamilyCupKnockoutMatchInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public FamilyCupKnockoutMatchInfo()
        {
        }


        /// <summary>
        /// Both bounds are 4, so after normalization the only cutVer that passes is 4. A caller
        /// asking for 1 to 3 gets TDR_ERR_CUTVER_TOO_SMALL, and no field depends on the version.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 4;
        public static readonly UInt32 CURRVERSION = 4;


        /// <summary>
        /// Returns success without touching any field. Field values come only from their zero
        /// defaults, direct assignment, unpack or load.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any writing
        /// starts. Only on success are buffer and usedSize replaced from the write buffer; on
        /// failure both are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer,
                                        int size,
                                        ref int usedSize,
                                        UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack (ref destBuf, cutVer) ;
            if(ret == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 9 both become 4;
        /// anything still below BASEVERSION is then rejected. Fields go out in the same order
        /// unpack and load read them, and the declared types add up to 1+1+8+2+2+4+4+4+8+8+4+4+8 =
        /// 58 bytes per record. Each write is checked, and the first nonzero result returns at
        /// once, so the later fields are not written.
        /// </summary>
        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf,
                                        UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutMatchInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutMatchInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutMatchInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Every write below follows the same pattern: any nonzero result is treated as failure
            // and returned unchanged to the caller.
            ret = destBuf.writeUInt8 ((bStatus));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeUInt8 ((bWinner));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeUInt64 ((ullMatchBattleGID));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt16 ((nAttackerIndex));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt16 ((nDefencerIndex));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt32 ((iAttackerScore));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt32 ((iDefencerScore));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt32 ((iMatchTimeLast));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeUInt64 ((ullAttackerFightPowerTotal));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeUInt64 ((ullDefencerFightPowerTotal));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt32 ((iAttackerFighterCount));
            if(ret != 0){
            return ret;
            }

            ret = destBuf.writeInt32 ((iDefencerFighterCount));
            if(ret != 0){
            return ret;
            }

            // This is the last field in the layout. A field added after it must be added at the
            // same position in unpack, load and visualize, or the layouts stop matching.
            ret = destBuf.writeUInt64 ((ullBetID));
            if(ret != 0){
            return ret;
            }

            // Reaching here means every write returned zero, so ret still holds the success value.
            return ret;
        }

        /// <summary>
        /// Uses the same checks as pack. usedSize is taken from the read buffer whatever unpack
        /// returns, so it is overwritten even when reading fails.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer,
                                          int size,
                                          ref int usedSize,
                                          UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = unpack (ref srcBuf, cutVer) ;
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads straight into this object's public fields, in pack's order. If a read fails, the
        /// fields before it already hold new values and the rest keep their old ones, so a failed
        /// unpack leaves the object partly updated.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf,
                                          UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutMatchInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutMatchInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutMatchInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8 (ref ( bStatus));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt8 (ref ( bWinner));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullMatchBattleGID));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nAttackerIndex));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nDefencerIndex));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iAttackerScore));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iDefencerScore));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iMatchTimeLast));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullAttackerFightPowerTotal));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullDefencerFightPowerTotal));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iAttackerFighterCount));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iDefencerFighterCount));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullBetID));
            if( 0 != ret )
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Wrapper with the same checks and usedSize handling as the byte[] unpack overload, but it
        /// hands off to the load buffer overload.
        /// </summary>
        public TdrError.ErrorType load (ref byte[] buffer,
                                        int size,
                                        ref int usedSize,
                                        UInt32 cutVer)
        {
            if( (( (null == buffer) || (0 == buffer.GetLength(0))) || ((size) > (buffer.GetLength(0)))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Does the same reads as unpack, but calls disableEndian on srcBuf before the version
        /// check. The buffer's mode is therefore changed even when the call then fails with
        /// TDR_ERR_CUTVER_TOO_SMALL, and later users of the same srcBuf see that mode.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf,
                                        UInt32 cutVer)
        {
            srcBuf.disableEndian();    //c#目前只支持小字节序
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || FamilyCupKnockoutMatchInfo.CURRVERSION < cutVer){
                cutVer = FamilyCupKnockoutMatchInfo.CURRVERSION;
            }
            if (cutVer < FamilyCupKnockoutMatchInfo.BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8 (ref ( bStatus));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt8 (ref ( bWinner));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullMatchBattleGID));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nAttackerIndex));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt16 (ref ( nDefencerIndex));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iAttackerScore));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iDefencerScore));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iMatchTimeLast));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullAttackerFightPowerTotal));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullDefencerFightPowerTotal));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iAttackerFighterCount));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readInt32 (ref ( iDefencerFighterCount));
            if( 0 != ret )
            {
                return ret;
            }

            ret = srcBuf.readUInt64 (ref ( ullBetID));
            if( 0 != ret )
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf and fills it through the buffer overload. Whatever text the
        /// buffer holds is copied into buffer even when printing stopped early on an error.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer,
                                             int indent,
                                             char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Prints each field as a bracketed name with a {0:d} decimal format, in layout order,
        /// using the given indent and separator. Unlike pack and unpack, it takes no cutVer and
        /// does no version check. The first nonzero result from printVariable ends the output.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf,
                                             int indent,
                                             char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bStatus]","{0:d}", bStatus);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bWinner]","{0:d}", bWinner);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullMatchBattleGID]","{0:d}", ullMatchBattleGID);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nAttackerIndex]","{0:d}", nAttackerIndex);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nDefencerIndex]","{0:d}", nDefencerIndex);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttackerScore]","{0:d}", iAttackerScore);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iDefencerScore]","{0:d}", iDefencerScore);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iMatchTimeLast]","{0:d}", iMatchTimeLast);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullAttackerFightPowerTotal]","{0:d}", ullAttackerFightPowerTotal);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullDefencerFightPowerTotal]","{0:d}", ullDefencerFightPowerTotal);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttackerFighterCount]","{0:d}", iAttackerFighterCount);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iDefencerFighterCount]","{0:d}", iDefencerFighterCount);
            if( 0 != ret )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullBetID]","{0:d}", ullBetID);
            if( 0 != ret )
            {
                return ret;
            }







            return ret;
        }
        /// <summary>
        /// Checks the array length and size as the other wrappers do, then hands off to the buffer
        /// overload. That overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so no input gets a
        /// size back and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (byte[] buffer,
                                               int size,
                                               ref UInt32 sizeInfo)
        {
            if( (0 == buffer.GetLength(0)) || ((size) > (buffer.GetLength(0))) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,
                                               ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// These public fields are listed in the order they are serialized. Changing a field's type
        /// or moving it changes the byte layout, and records packed with the old layout no longer
        /// read back correctly.
        /// </summary>
        public byte bStatus;
        public byte bWinner;
        public UInt64 ullMatchBattleGID;
        public Int16 nAttackerIndex;
        public Int16 nDefencerIndex;
        public Int32 iAttackerScore;
        public Int32 iDefencerScore;
        public Int32 iMatchTimeLast;
        public UInt64 ullAttackerFightPowerTotal;
        public UInt64 ullDefencerFightPowerTotal;
        public Int32 iAttackerFighterCount;
        public Int32 iDefencerFighterCount;
        public UInt64 ullBetID;
    }
}
