/*
 * Four message records, one header and three battle messages, are each turned into a byte stream
 * through a TdrWriteBuf, read back from one through a TdrReadBuf, and shown as text through a
 * TdrVisualBuf. For every type, the byte-array overloads of pack, unpack and load check the array,
 * wrap it in a buffer object, call the buffer overload, and then report how many bytes were used.
 * The buffer overloads handle fields strictly in declaration order and stop at the first result
 * that is not TDR_NO_ERROR. CSResEnter3v3Battle nests an XGPosition and passes the same buffer and
 * cutVer down to it. Any change to a type's field list has to be copied into its pack, unpack,
 * load and visualize, or the written and read layouts drift apart.
 */
using System;

namespace net
{
    /// <summary>
    /// Holds ten fixed-width fields that go on the wire with no length prefix and no tags. Going by
    /// type widths (2+4+4+8+8+4+4+1+8+1), a packed header is 44 bytes. Readers therefore rely on
    /// position alone, so field order and widths form the whole format.
    /// </summary>
    public class SSMsgHead : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public SSMsgHead ()
        {
        }

        /// <summary>
        /// Both constants are 1. Every pack, unpack and load first maps a cutVer of 0, or one above
        /// CURRVERSION, to CURRVERSION, then rejects values below BASEVERSION. Traced through: 0
        /// gives 1, 1 stays 1, 9 gives 1. So with these values every call goes on with cutVer 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// This declaration order is the byte order on the wire; pack, unpack, load and visualize
        /// each repeat the same ten-field sequence.
        /// </summary>
        public UInt16 wVersion;
        public UInt32 dwCmdID;
        public UInt32 dwMsgSeqID;
        public UInt64 ullAccountUID;
        public UInt64 ullRoleID;
        public UInt32 dwSrcBusID;
        public UInt32 dwDstBusID;
        public Byte bTransferFlag;
        public UInt64 ullTransferTarget;
        public Byte bTransferTimes;
        

        /// <summary>
        /// Returns success without touching any field, so an instance keeps the C# defaults (all
        /// zero) until the caller sets fields or reads them from a buffer.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. If the inner pack fails, the method returns straight away and neither buffer
        /// nor usedSize is reassigned.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The write buffer is bounded by size, not by the array length, so a smaller size
            // makes writing stop early with the buffer's error code.
            TdrWriteBuf hostBuf = new TdrWriteBuf( ref buffer, size );

            iRet = pack( ref hostBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Runs only after a full successful pack. buffer takes whatever getBeginPtr returns,
            // and usedSize becomes the byte count written, 44 for this header by the type widths
            // above.
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Writes the ten fields one after another into destBuf. A failure part way returns that
        /// error code, and any fields already written stay in destBuf, so the caller has to throw
        /// the buffer away rather than send it.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Traced: cutVer 0 means "use the current version" and becomes 1; cutVer 5 is above
            // CURRVERSION and also becomes 1.
            if( 0 == cutVer || SSMsgHead.CURRVERSION < cutVer )
            {
                cutVer = SSMsgHead.CURRVERSION;
            }

            // Only fires if BASEVERSION is above the clamped value. With both constants at 1 the
            // clamp always yields 1, so this returns only if the constants are changed.
            if( SSMsgHead.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // wVersion is the first two bytes. Every later field's offset depends on this one
            // being written first.
            iRet = destBuf.writeUInt16( wVersion );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32( dwCmdID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32( dwMsgSeqID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64( ullAccountUID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64( ullRoleID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32( dwSrcBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32( dwDstBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Both one-byte fields use writeUInt8, so bTransferFlag sits between dwDstBusID and
            // the eight-byte ullTransferTarget with no padding added here.
            iRet = destBuf.writeUInt8( bTransferFlag );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64( ullTransferTarget );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Last field written; on success iRet is still TDR_NO_ERROR when it reaches the return
            // below.
            iRet = destBuf.writeUInt8( bTransferTimes );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same array checks as pack. usedSize is assigned whether or not the inner unpack
        /// succeeds, so on failure the caller can see how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read buffer covers only the first size bytes of the array, so a size below 44
            // ends the read with the buffer's error code part way through the header.
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads straight into this object's fields in declaration order. On a failure, fields read
        /// before it already hold the new values and the rest keep their old ones, so a failed
        /// instance is a mix of both.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || SSMsgHead.CURRVERSION < cutVer )
            {
                cutVer = SSMsgHead.CURRVERSION;
            }

            if( SSMsgHead.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Must mirror the first write in pack: same width and position, or every later field
            // is read from the wrong offset.
            iRet = srcBuf.readUInt16( ref wVersion );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwCmdID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwMsgSeqID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullAccountUID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullRoleID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwSrcBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwDstBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref bTransferFlag );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullTransferTarget );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // The final one-byte read; a buffer that ends one byte short fails only here, leaving
            // the other nine fields already overwritten.
            iRet = srcBuf.readUInt8( ref bTransferTimes );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        
        /// <summary>
        /// Same array checks and the same usedSize reporting as the unpack wrapper, delegating to
        /// the buffer overload of load instead.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same fields in the same order as unpack. The only difference is the
        /// disableEndian call on srcBuf before anything else.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Runs before the version check, so srcBuf has already had disableEndian called on it
            // even when TDR_ERR_CUTVER_TOO_SMALL is returned below.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || SSMsgHead.CURRVERSION < cutVer )
            {
                cutVer = SSMsgHead.CURRVERSION;
            }

            if( SSMsgHead.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // From here on the read sequence matches unpack line for line, so a layout change must
            // go into both methods.
            iRet = srcBuf.readUInt16( ref wVersion );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwCmdID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwMsgSeqID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullAccountUID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullRoleID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwSrcBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32( ref dwDstBusID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref bTransferFlag );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullTransferTarget );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8( ref bTransferTimes );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf for each call. buffer is assigned its text even when a field
        /// fails to print, so the caller gets partial output along with the error code.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,
                                             int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one entry per field, each with a bracketed label and the "{0:d}" decimal format,
        /// in wire order, and stops at the first failing print.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,
                                             int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // indent and separator go through unchanged to every field, so all ten lines share one
            // indent level.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[wVersion]", "{0:d}", wVersion );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[dwCmdID]", "{0:d}", dwCmdID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[dwMsgSeqID]", "{0:d}", dwMsgSeqID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[ullAccountUID]", "{0:d}", ullAccountUID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[ullRoleID]", "{0:d}", ullRoleID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[dwSrcBusID]", "{0:d}", dwSrcBusID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[dwDstBusID]", "{0:d}", dwDstBusID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[bTransferFlag]", "{0:d}", bTransferFlag );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[ullTransferTarget]", "{0:d}", ullTransferTarget );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[bTransferTimes]", "{0:d}", bTransferTimes );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array, wraps it, and delegates. The result is
        /// TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversize size, and otherwise
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Holds a single signed 32-bit field, so a packed instance is 4 bytes. Its pack, unpack, load,
    /// visualize and getSizeInfo follow the same steps as the header's.
    /// </summary>
    public class CSReqApply3v3Battle : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqApply3v3Battle ()
        {
        }

        /// <summary>
        /// Both 1; as in the header, any cutVer is clamped to 1 before use.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// The only field, and the whole of the message body on the wire.
        /// </summary>
        public Int32 iPlaceHolder;
        

        /// <summary>
        /// Returns success and leaves iPlaceHolder at its current value, zero for a new instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER on a null or empty array or a size past its
        /// end. On success usedSize becomes the bytes written, 4 here.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Bounded by size, so a size of 3 leaves too little room and the inner write fails.
            TdrWriteBuf hostBuf = new TdrWriteBuf( ref buffer, size );

            iRet = pack( ref hostBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Reached only on success; after a failure the caller's buffer and usedSize are left
            // as they were.
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Clamps cutVer, then writes the one field with writeInt32; the signed write matches the
        /// signed readInt32 in unpack and load.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or anything above 1 becomes 1.
            if( 0 == cutVer || CSReqApply3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqApply3v3Battle.CURRVERSION;
            }

            // Cannot trigger while both constants are 1, since the clamp above always yields 1.
            if( CSReqApply3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32( iPlaceHolder );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set after the inner unpack even on failure, showing how many bytes were
        /// taken.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the single field in place; on failure iPlaceHolder keeps whatever value it had.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSReqApply3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqApply3v3Battle.CURRVERSION;
            }

            if( CSReqApply3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iPlaceHolder );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        
        /// <summary>
        /// Same array checks as unpack, then the buffer overload of load.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same read as unpack, with disableEndian called on srcBuf first.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Applied before the version check, so it takes effect on srcBuf even if the method
            // then returns an error.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSReqApply3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqApply3v3Battle.CURRVERSION;
            }

            if( CSReqApply3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt32( ref iPlaceHolder );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a new TdrVisualBuf and hands back its text along with the result code, including
        /// when printing fails.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,
                                             int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one line for iPlaceHolder with the "{0:d}" decimal format.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,
                                             int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iPlaceHolder]", "{0:d}", iPlaceHolder );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Only validates and delegates; a valid array yields TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// sizeInfo stays as passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and writes nothing to sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Holds one unsigned 64-bit value, so a packed instance is 8 bytes, written and read with the
    /// same steps as the other types.
    /// </summary>
    public class CSReqEnter3v3Battle : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqEnter3v3Battle ()
        {
        }

        /// <summary>
        /// Both 1, so every cutVer passed in is clamped to 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Read and written as UInt64 throughout; changing its type means changing writeUInt64,
        /// both readUInt64 calls and the printed format together.
        /// </summary>
        public UInt64 ullBattle3v3TeamGID;
        

        /// <summary>
        /// Returns success and leaves ullBattle3v3TeamGID as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Checks the array, then packs through a TdrWriteBuf bounded by size. A size under 8 makes
        /// the inner write fail, and buffer and usedSize are then left untouched.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf hostBuf = new TdrWriteBuf( ref buffer, size );

            iRet = pack( ref hostBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Success path only: usedSize becomes 8 for this message.
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Writes the single 64-bit field after the usual cutVer clamp; a write failure is returned
        /// as is.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSReqEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqEnter3v3Battle.CURRVERSION;
            }

            if( CSReqEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt64( ullBattle3v3TeamGID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates the array, reads through a TdrReadBuf of size bytes, and sets usedSize whether
        /// or not the read worked.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the field in place; a short buffer leaves the earlier value of ullBattle3v3TeamGID
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSReqEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqEnter3v3Battle.CURRVERSION;
            }

            if( CSReqEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64( ref ullBattle3v3TeamGID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        
        /// <summary>
        /// Same checks as the unpack wrapper, then the buffer overload of load.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads exactly what unpack reads; the only extra step is disableEndian on srcBuf.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Called before the version check, so srcBuf is already altered if an error is
            // returned below.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSReqEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSReqEnter3v3Battle.CURRVERSION;
            }

            if( CSReqEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt64( ref ullBattle3v3TeamGID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the collected text through buffer even when the result is an error code.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,
                                             int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the field with its bracketed label and "{0:d}" decimal format at the given
        /// indent.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,
                                             int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[ullBattle3v3TeamGID]", "{0:d}", ullBattle3v3TeamGID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates and delegates; the outcome is either the invalid-buffer code or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, leaving sizeInfo unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Holds two signed 32-bit values and one unsigned 64-bit value, followed by a nested
    /// XGPosition. On the wire the position's bytes start right after the first 16 bytes (4+4+8),
    /// and their length depends on XGPosition.
    /// </summary>
    public class CSResEnter3v3Battle : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates stPos here so pack, unpack, load and visualize can call into it without a
        /// separate setup step.
        /// </summary>
        public CSResEnter3v3Battle ()
        {
            this.stPos = new XGPosition();
        }

        /// <summary>
        /// Both 1. The cutVer these methods clamp is the one handed to stPos, so the nested object
        /// gets the already-clamped value.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public Int32 iPWorldID;
        public Int32 iZoneID;
        public UInt64 ullPWorldInstID;
        /// <summary>
        /// Nested record; its contents are handled by its own pack, unpack, load and visualize,
        /// called from the methods below.
        /// </summary>
        public XGPosition stPos;
        

        /// <summary>
        /// Returns success without touching the three numbers or stPos.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same array checks as the other types. usedSize covers the 16 bytes of plain fields plus
        /// whatever stPos wrote, and is set only when every step succeeds.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf hostBuf = new TdrWriteBuf( ref buffer, size );

            iRet = pack( ref hostBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Writes the three plain fields, then lets stPos write itself into the same destBuf, so
        /// its bytes follow with no separator. A failure in stPos is passed back unchanged.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSResEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSResEnter3v3Battle.CURRVERSION;
            }

            if( CSResEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32( iPWorldID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iZoneID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64( ullPWorldInstID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Receives the clamped cutVer, not the caller's original value, so a caller passing 0
            // gives stPos 1.
            iRet = stPos.pack( ref destBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is taken from srcBuf after the inner unpack, so after a failure inside stPos it
        /// counts the 16 plain bytes plus whatever stPos consumed.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the plain fields in place, then has stPos read itself from the same srcBuf at the
        /// following offset. A failure at any step leaves earlier fields updated and later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSResEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSResEnter3v3Battle.CURRVERSION;
            }

            if( CSResEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iPWorldID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iZoneID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullPWorldInstID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Uses stPos.unpack here, while load below uses stPos.load, so each path carries on
            // into the nested record the same way it started.
            iRet = stPos.unpack( ref srcBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        
        /// <summary>
        /// Same checks as the unpack wrapper, then the buffer overload of load.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size,
            ref int  usedSize, uint cutVer )
        {
            if( null == buffer || 0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same sequence as unpack, calls disableEndian on srcBuf first, and goes into
        /// stPos through its load.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Called before the version check and before stPos.load, so the nested read sees
            // srcBuf after this call.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CSResEnter3v3Battle.CURRVERSION < cutVer )
            {
                cutVer = CSResEnter3v3Battle.CURRVERSION;
            }

            if( CSResEnter3v3Battle.BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt32( ref iPWorldID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iZoneID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64( ref ullPWorldInstID );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            // Given the same srcBuf and the clamped cutVer, so stPos continues reading at the
            // offset where ullPWorldInstID ended.
            iRet = stPos.load( ref srcBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the text gathered by the buffer overload, including partial text when an error
        /// code comes back.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,
                                             int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the three plain fields in decimal, then a label line for stPos, then the nested
        /// fields below it.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,
                                             int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iPWorldID]", "{0:d}", iPWorldID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iZoneID]", "{0:d}", iZoneID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[ullPWorldInstID]", "{0:d}", ullPWorldInstID );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            // This overload takes a flag in place of a format and value, and prints the "[stPos]"
            // label before the nested contents.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[stPos]", true );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            // A negative indent is passed through unchanged, while any indent of 0 or more goes
            // down one level deeper: 2 becomes 3, and -1 stays -1.
            if( 0 > indent )
            {
                iRet = stPos.visualize( ref destBuf, indent, separator );
            }
            else
            {
                iRet = stPos.visualize( ref destBuf, indent + 1 , separator );
            }

            // An error from printing stPos is returned after the label line has already gone into
            // destBuf.
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates and delegates; it returns either the invalid-buffer code or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
            return iRet;
        }

        /// <summary>
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO, with sizeInfo left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


}
