/*
 * Decodes three kinds of chat configuration record from a binary buffer. ChatEmojiConf reads two
 * Int32 fields and a fixed run of three Int32 values, ChatLinkKeywords reads two Int32 fields and
 * a fixed run of nine, and ChatShowProv reads two Int32 fields. Each class pairs a byte-array
 * load, which validates the array, wraps it in a TdrReadBuf and reports the bytes used, with a
 * buffer load that reads fields in declaration order. The Int32 read just before each run does not
 * change how many entries are read, and the first failing read ends decoding with its error
 * returned.
 */
using UnityEngine;

namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class ChatEmojiConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.Int32 strEmojiText;
        public System.Int32 iEmojiFrameNum;
        /// <summary>
        /// Holds exactly the three values load reads; load does not resize it.
        /// </summary>
        public System.Int32[] strEmojiSequence;

        public ChatEmojiConf()
        {
            // Allocated up front because load writes into it by index; an array shorter than three
            // would throw IndexOutOfRangeException during load.
            this.strEmojiSequence = new System.Int32[3];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Null, empty or too-short arrays are refused before any read and leave usedSize
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or greater than 1 is replaced by 1, so every call that reaches the reads
            // decodes version 1.
            if(cutVer == 0 || ChatEmojiConf.CURRVERSION < cutVer)
            {
                cutVer = ChatEmojiConf.CURRVERSION;
            }

            if(ChatEmojiConf.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readInt32(ref strEmojiText);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iEmojiFrameNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // Always reads three entries, whatever iEmojiFrameNum holds; after a failed read
                // the later entries keep their old values.
                for(int i = 0; i < 3; ++i)
                {
                    iRet = srcBuf.readInt32(ref strEmojiSequence[i]);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                // Needed because the break above only exits the for loop, not the do block.
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }

    public class ChatLinkKeywords : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.Int32 iLinkType;
        public System.Int32 iLinkKeywordsNum;
        /// <summary>
        /// Nine slots, the count the load loop reads.
        /// </summary>
        public System.Int32[] strLinkKeywords;

        public ChatLinkKeywords()
        {
            // Load reads into this array by index and never reallocates it, so it must keep at
            // least nine elements.
            this.strLinkKeywords = new System.Int32[9];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp as ChatEmojiConf: a cutVer of 0 or above 1 is read as 1.
            if(cutVer == 0 || ChatLinkKeywords.CURRVERSION < cutVer)
            {
                cutVer = ChatLinkKeywords.CURRVERSION;
            }

            if(ChatLinkKeywords.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readInt32(ref iLinkType);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iLinkKeywordsNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // Reads all nine slots regardless of iLinkKeywordsNum; with iLinkKeywordsNum at 2,
                // the other seven values are still consumed, so the buffer position after this
                // record is the same for any value.
                for(int i = 0; i < 9; ++i)
                {
                    iRet = srcBuf.readInt32(ref strLinkKeywords[i]);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                // Repeats the check after the loop so an error inside it also ends the do block.
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }

    /// <summary>
    /// Reads only two Int32 values and has no array, so it needs no constructor.
    /// </summary>
    public class ChatShowProv : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.Int32 iProvNum;
        public System.Int32 strProv;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if(cutVer == 0 || ChatShowProv.CURRVERSION < cutVer)
            {
                cutVer = ChatShowProv.CURRVERSION;
            }

            if(ChatShowProv.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // One-pass block; a failed read of iProvNum skips strProv and returns that error.
            do
            {
                iRet = srcBuf.readInt32(ref iProvNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref strProv);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }
}
