/*
 * Carries two values between peers in a byte format: a zero-terminated name held in a fixed
 * 48-byte array, and a signed 32-bit world id. pack and unpack use a compact layout: a 4-byte
 * length prefix, the string bytes plus one zero byte, then the id. load instead reads a fixed
 * 48-byte string slot and then the id, with no prefix. Each byte-array entry point checks the
 * buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the matching overload.
 * visualize renders both fields as labeled text.
 */
namespace net
{
    using System;


    public class CSNotifyInvadeCommand : IPackable , IUnpackable , tsf4g_csharp_interface 
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public CSNotifyInvadeCommand()
        {
            this.szLeaderKingName = new byte[LENGTH_szLeaderKingName];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return _ret;
        }

        /// <summary>
        /// Returns an error without touching buffer or usedSize when buffer is null or empty, or
        /// when size exceeds its length. buffer and usedSize are updated only when packing
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = this.pack(ref destBuf, cutVer);

            if(TdrError.ErrorType.TDR_NO_ERROR == _ret) 
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        
            return _ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // With both versions equal to 1, a cutVer of 0, 1 or anything above 1 always ends up
            // as 1, so the following too-small check cannot fire for these values.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            int save_pos = destBuf.getUsedSize();

            // The reserved 4 bytes at save_pos hold the string length. It is back-filled below,
            // once the number of bytes written is known.
            _ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;

            int beginPos = destBuf.getUsedSize();

            Int32 lenOfszLeaderKingName = TdrTypeUtil.cstrlen(this.szLeaderKingName);

            // At most 47 content bytes are allowed, so the content plus its terminator fits in the
            // 48-byte array that unpack and load will fill.
            if (lenOfszLeaderKingName >= (int)LENGTH_szLeaderKingName) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            _ret = destBuf.writeCString(this.szLeaderKingName, lenOfszLeaderKingName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            _ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;

            // Measures from beginPos, after the prefix. For a name "ABC", cstrlen gives 3 and one
            // zero byte follows, so iLength is 4. The message is 4 + 4 + 4 = 12 bytes with the id.
            int iLength = destBuf.getUsedSize() - beginPos;

            _ret = destBuf.writeUInt32((UInt32)iLength, save_pos);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;

            _ret = destBuf.writeInt32(this.iDestWorldID);

            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is set even when unpack fails, so it reports how far reading got before the
            // error.
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
              
            UInt32 _onstruct_size = 0;

            _ret = srcBuf.readUInt32(ref _onstruct_size);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
        
            // Rejects a prefix claiming more bytes than the reader still holds, before any string
            // data is read.
            if (_onstruct_size > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            
            // The array only grows, and only up to 48 bytes; a larger prefix is an error. A
            // shorter prefix leaves the existing array in place, so its bytes past the prefix
            // length are not overwritten.
            if ((int)_onstruct_size > this.szLeaderKingName.GetLength(0))
            {
            	if (_onstruct_size > LENGTH_szLeaderKingName) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            	this.szLeaderKingName = new byte[_onstruct_size];
            }
            if (1 > _onstruct_size) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;    

            _ret = srcBuf.readCString(ref this.szLeaderKingName, (int)_onstruct_size);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;

            // The prefix must count the terminator, so the last byte read has to be zero.
            if (0 != this.szLeaderKingName[_onstruct_size - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            // Rejects embedded zeros. For prefix 4 with bytes "A\0C\0", cstrlen gives 1, so 1 + 1
            // = 2 ≠ 4 and the call returns a conflict.
            int iCharLenOfszLeaderKingName = TdrTypeUtil.cstrlen(this.szLeaderKingName) + 1;
            if (_onstruct_size != iCharLenOfszLeaderKingName) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            _ret = srcBuf.readInt32(ref this.iDestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer
                || 0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader before reading anything. The
            // reader must therefore be dedicated to this fixed layout.
            srcBuf.disableEndian();
            
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Always consumes exactly 48 bytes for the name, whatever its content, and regrows the
            // array to 48 if a smaller one was assigned.
            int iCount = (int)LENGTH_szLeaderKingName;

            if (this.szLeaderKingName.GetLength(0) < iCount) 
            {
            	this.szLeaderKingName = new byte[LENGTH_szLeaderKingName];
            }
            _ret = srcBuf.readCString(ref this.szLeaderKingName, iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;

            _ret = srcBuf.readInt32(ref this.iDestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
            
            return _ret;
        } 

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator); 

            buffer = destBuf.getVisualBuf();
            return _ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // printString is given the whole array, so the rendered text depends on how it treats
            // bytes after the terminator.
            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLeaderKingName]", this.szLeaderKingName);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestWorldID]", "{0:d}", this.iDestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _ret) return _ret;
 
            return _ret;
        } 
        
        /// <summary>
        /// Sized to 48 by the constructor; pack reads it up to its first zero byte.
        /// </summary>
        public byte[] szLeaderKingName;
        public Int32 iDestWorldID;
        public static readonly UInt32 LENGTH_szLeaderKingName = 48;
    	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0)
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
			  TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			  return _ret;
		 }
		
		  /// <summary>
		  /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
		  /// untouched. The byte-array overload checks only the buffer length before reaching here.
		  /// </summary>
		  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		  {

		      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		  }

    }
}
