/*
 * Serializes a match record: scalar fields first, then two nested team records. There are three
 * forms: pack and unpack for a versioned binary layout, load for a read with endian conversion
 * turned off, and visualize for a text dump. Each array overload checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf and calls the buffer overload. That overload handles fields in
 * declaration order and returns at the first error code. The cut version is clamped to
 * CURRVERSION, decides whether the three fields added at 0x15 are present, and is passed on to
 * both teams. No version or field tag is written, so writer and reader must use the same effective
 * cut version.
 */
namespace net {
    using System;

    using Byte = System.Byte;

    public class DBGroupKuafu3v3MatchData: IPackable, IUnpackable, tsf4g_csharp_interface
    {
            /// <summary>
            /// Always written first. With the two Int16 fields below it, this forms a 12-byte
            /// prefix that is present at every cut version.
            /// </summary>
            public UInt64 ullMatchGID;
        public Int16 iMatchResult;
        public Int16 iMatchCount;
        /// <summary>
        /// Present in the stream only when the effective cut version is at least VERSION_iPWorldID.
        /// Readers set it to 0 otherwise.
        /// </summary>
        public Int32 iPWorldID;
        public Int32 iZoneID;
        public UInt64 ullPWorldInstGID;
        /// <summary>
        /// Both teams are created in the constructor, so pack, unpack, load and visualize can call
        /// into them without a null check. Unpack and load fill these existing objects rather than
        /// replacing them.
        /// </summary>
        public DBGroupKuafu3v3MatchTeam stHost;
        public DBGroupKuafu3v3MatchTeam stGuest;

        public static readonly UInt32 BASEVERSION = 0x00000001;
        /// <summary>
        /// Newest layout this class knows. A cut version of 0, or one above this value, is treated
        /// as this value. For example, cutVer 0x20 becomes 0x15 and all three newer fields are
        /// written.
        /// </summary>
        public static readonly UInt32 CURRVERSION = 0x00000015;

        /// <summary>
        /// All three versioned fields share 0x15. Cut versions 0x01 to 0x14 drop all three
        /// together, giving 12 bytes before the teams instead of 12 + 4 + 4 + 8 = 28.
        /// </summary>
        public static readonly UInt32 VERSION_iPWorldID = 0x00000015;
        public static readonly UInt32 VERSION_iZoneID = 0x00000015;
        public static readonly UInt32 VERSION_ullPWorldInstGID = 0x00000015;

        public DBGroupKuafu3v3MatchData()
        {
            stHost = new DBGroupKuafu3v3MatchTeam();
            stGuest = new DBGroupKuafu3v3MatchTeam();

        }

        /// <summary>
        /// Changes no field and only reports success, so values set before the call are kept.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                    return iRet;
        }

        /// <summary>
        /// On success the caller's array reference is replaced with the write buffer's begin
        /// pointer and usedSize gets the byte count. On any error usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a missing or empty array, and a size larger than the array, before any byte
            // is written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cut version of 0 means latest. A version newer than this class is lowered to the
            // newest layout it can write.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields go out in a fixed order with no tags, so unpack and load must read them in
            // exactly this order.
            iRet = destBuf.writeUInt64(ullMatchGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iMatchResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iMatchCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Each newer field is written only when its version is within the cut version. This
            // keeps the output matching a reader that stops at an older layout.
            if (DBGroupKuafu3v3MatchData.VERSION_iPWorldID <= cutVer)
            {
                iRet = destBuf.writeInt32(iPWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }

            if (DBGroupKuafu3v3MatchData.VERSION_iZoneID <= cutVer)
            {
                iRet = destBuf.writeInt32(iZoneID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }

            if (DBGroupKuafu3v3MatchData.VERSION_ullPWorldInstGID <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullPWorldInstGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }

            // The teams get the clamped cut version, which the team class clamps again to its own
            // CURRVERSION of 1.
            iRet = stHost.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            iRet = stGuest.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Sets usedSize even when decoding fails, so the caller can see how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {


            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamping as pack. Both sides must reach the same effective version, or every
            // later offset shifts.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt64(ref ullMatchGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iMatchResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iMatchCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_iPWorldID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iPWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   // A field absent from the older layout is zeroed, so no value from an earlier
                   // decode into this object remains.
                   iPWorldID = 0;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_iZoneID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iZoneID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   iZoneID = 0;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_ullPWorldInstGID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPWorldInstGID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   ullPWorldInstGID = 0;
            }

            // Teams are decoded in place into the objects created by the constructor, using the
            // same cut version.
            iRet = stHost.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stGuest.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            return iRet;

        }


        /// <summary>
        /// Same buffer checks and usedSize handling as the array overload of unpack, but decodes
        /// through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Endian conversion is turned off on the read buffer before any field is read. The
            // team load does the same on the same buffer.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Scalar order and version gating match unpack. The difference lies in the team
            // records, whose name load reads as a fixed 48-byte block without a length prefix.
            iRet = srcBuf.readUInt64(ref ullMatchGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iMatchResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iMatchCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_iPWorldID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iPWorldID);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   iPWorldID = 0;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_iZoneID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iZoneID);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   iZoneID = 0;
            }

            if (DBGroupKuafu3v3MatchData.VERSION_ullPWorldInstGID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullPWorldInstGID);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }
            }
            else
            {
                   ullPWorldInstGID = 0;
            }

            iRet = stHost.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = stGuest.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            return iRet;
        }

        /// <summary>
        /// Fills a fresh visual buffer and returns its text through buffer, even when an error
        /// stopped the dump partway.
        /// </summary>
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

            // Every scalar is printed in decimal under its bracketed name. This includes the three
            // versioned fields, whatever cut version was used to fill them.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMatchGID]", "{0:d}", this.ullMatchGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchResult]", "{0:d}", this.iMatchResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchCount]", "{0:d}", this.iMatchCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPWorldID]", "{0:d}", this.iPWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iZoneID]", "{0:d}", this.iZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPWorldInstGID]", "{0:d}", this.ullPWorldInstGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Prints a header entry for the nested host record before that record's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHost]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent goes to the team unchanged. Otherwise the team's fields are one
            // level deeper, e.g. indent 2 gives the team indent 3.
            if (indent < 0)
            {
                 iRet = stHost.visualize(ref destBuf, indent, separator);
            }
            else
            {
                 iRet = stHost.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuest]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (indent < 0)
            {
                 iRet = stGuest.visualize(ref destBuf, indent, separator);
            }
            else
            {
                 iRet = stGuest.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array in a read buffer and delegates. Once the length checks pass, the result
        /// is TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This record defines no size-info field. sizeInfo is never written and this error code is
        /// returned on every call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
