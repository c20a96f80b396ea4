/*
 * Wraps a single nested Announcements record so it can be packed, unpacked, loaded and rendered as
 * one message. Every entry point normalizes cutVer the same way the other message types do and
 * then passes the buffer straight to stAnnouncement. The wire form is therefore exactly the nested
 * record's own form, with nothing written before or after it. Error codes from the nested record
 * are returned unchanged.
 */
using System;

namespace net
{
    public class CSNotifyAnnounce :  IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor allocates this record, and every method below calls into it directly.
        /// Setting it to null would make those calls throw.
        /// </summary>
        public Announcements stAnnouncement;
        public CSNotifyAnnounce()
        {
            stAnnouncement = new Announcements();
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Returns success without rebuilding stAnnouncement, so a reused instance keeps its
        /// previous contents.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// Uses the same buffer checks as the other message types. The nested record's bytes are
        /// copied back, and usedSize is set, only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf destBuf = new	TdrWriteBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR){
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or anything above CURRVERSION becomes 1. The nested record receives the
            // normalized value, not the caller's.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stAnnouncement.pack( ref destBuf,cutVer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not the nested unpack succeeded.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION )
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Decodes into the existing stAnnouncement object; no new instance is created here.
            iRet = stAnnouncement.unpack(ref srcBuf, cutVer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the shared srcBuf before stAnnouncement.load reads from
            // it.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION )
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stAnnouncement.load(ref srcBuf, cutVer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
			TdrVisualBuf	destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer	= destBuf.getVisualBuf();

			return iRet;
		}
		
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints a header entry for the nested record first, then its own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAnnouncement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A negative indent is passed through unchanged rather than incremented: indent -1
            // stays -1, while indent 2 becomes 3 for the nested fields.
            if (0 > indent)
            {
                iRet = stAnnouncement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stAnnouncement.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// After the array check the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo
        /// is left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
