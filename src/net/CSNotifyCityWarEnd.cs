/*
 * Defines a fixed-layout message holding a map ID, a winning family ID and a camp byte, and
 * converts it to and from bytes and a readable text form. Each byte[] entry point checks the array
 * and size, wraps them in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same
 * name, which does the field-by-field work. pack and unpack write and read the three fields in one
 * fixed order, so both sides must agree on it. load reads the same order after calling
 * disableEndian on the reader. Every step stops and returns the first non-success error code.
 */
using System;
namespace net
{
   public class CSNotifyCityWarEnd : IPackable, IUnpackable, tsf4g_csharp_interface
   {
         public CSNotifyCityWarEnd()
         {
         }
    
         /// <summary>
         /// Together with CURRVERSION this bounds the cutVer argument of pack, unpack and load;
         /// with both set to 1, only one version of the layout exists.
         /// </summary>
         public static readonly UInt32 BASEVERSION = 1;
         public static readonly UInt32 CURRVERSION = 1;
      
         public int iMapID;
         public ulong ullWinFamilyID;
         public byte bCamp;
         
         /// <summary>
         /// Returns success without touching any field, so an instance keeps whatever values it
         /// already holds.
         /// </summary>
         public TdrError.ErrorType construct()
         {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            return _error;
         }
      
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
            // Rejects a null or empty array and a size larger than the array, so the wrapped
            // writer is only ever given a size that fits the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = pack(ref destBuf, cutVer);
            // The caller's buffer reference and usedSize are replaced only on success; on failure
            // they are left as they were.
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
		    return _error;
       }
       
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	   {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so 0 becomes 1 and 7
            // becomes 1; with both constants at 1, every input passes the BASEVERSION check below.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The layout is iMapID as Int32, then ullWinFamilyID as UInt64, then bCamp as one
            // byte, which is 4 + 8 + 1 = 13 bytes; unpack and load must read in exactly this
            // order.
            _error = destBuf.writeInt32(iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt64(ullWinFamilyID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = destBuf.writeUInt8(bCamp);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
		    return _error;
	   }

      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so after an error it reports how far the
            // reader got.
            usedSize = srcBuf.getUsedSize();

		    return _error;
      }

       public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	   {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads in the order pack wrote. Each read goes by ref straight into a field, so if a
            // short buffer fails a later read, the fields read before it are already overwritten.
            _error = srcBuf.readInt32(ref iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readUInt64(ref ullWinFamilyID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readUInt8(ref bCamp);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
		    return _error;
	   }

      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

		    return _error;
      }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	   {
            // Unlike unpack, load calls disableEndian on the reader before any read; the fields
            // and their order are otherwise the same.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }          
            _error = srcBuf.readInt32(ref iMapID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readUInt64(ref ullWinFamilyID);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
            _error = srcBuf.readUInt8(ref bCamp);
            if(TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            
		    return _error;
	   }

       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
		    return _error;
       }

       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
       {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is appended as a labelled entry. The integers use decimal format, and
            // bCamp is printed as two hex digits, so 5 shows as 0x05.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                 "[iMapID]", "{0:d}", iMapID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                 "[ullWinFamilyID]", "{0:d}", ullWinFamilyID);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                 "[bCamp]", "0x{0:x2}", bCamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }
            

		    return _error;
       }

       /// <summary>
       /// Wraps the array in a reader and defers to the overload below. For this message that
       /// overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, so sizeInfo is never filled
       /// in.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
            
		    return _error;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
   }
}
