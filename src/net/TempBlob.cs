/*
 * Holds thirty fixed numeric fields, five of each integer width and signedness, and converts them
 * to and from a TDR byte stream or a readable text dump. The byte[] overloads of pack, unpack and
 * load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads. Those overloads process the fields in one fixed order and stop at the first error
 * code. visualize walks the same order into a TdrVisualBuf. The cutver argument is clamped to the
 * class's version range before any field is written or read.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace net
{
   /// <summary>
   /// Every public operation reports its outcome through a returned TdrError.ErrorType, with
   /// TDR_NO_ERROR meaning success, so callers must check the code after each call.
   /// </summary>
   public class TempBlob : IPackable , IUnpackable , tsf4g_csharp_interface 
   {
		/// <summary>
		/// Leaves every field at its default of zero, so a new instance can be packed or visualized
		/// with no further setup.
		/// </summary>
		public TempBlob()
		{
		}

	/// <summary>
	/// The five byte fields lead the wire layout and use the 8-bit buffer calls. The on-wire order
	/// comes from the method bodies, not from these declarations. Adding, removing or reordering a
	/// field therefore means changing pack, unpack, load and visualize together, or readers will
	/// take bytes meant for a different field.
	/// </summary>
	public byte    bTempByte1;
	public byte    bTempByte2;
	public byte    bTempByte3;
	public byte    bTempByte4;
	public byte    bTempByte5;
	/// <summary>
	/// The 16-bit group follows the bytes directly, with no padding or tag between groups.
	/// </summary>
	public UInt16    wTempShort1;
	public UInt16    wTempShort2;
	public UInt16    wTempShort3;
	public UInt16    wTempShort4;
	public UInt16    wTempShort5;
	/// <summary>
	/// Signed 32-bit fields go through writeInt32/readInt32, while the unsigned 32-bit group below
	/// uses the UInt32 calls; each field's call must match its declared type in every method.
	/// </summary>
	public Int32    iTempInt1;
	public Int32    iTempInt2;
	public Int32    iTempInt3;
	public Int32    iTempInt4;
	public Int32    iTempInt5;
	public UInt32    dwTempUInt1;
	public UInt32    dwTempUInt2;
	public UInt32    dwTempUInt3;
	public UInt32    dwTempUInt4;
	public UInt32    dwTempUInt5;
	/// <summary>
	/// The two 64-bit groups end the record. If each buffer call uses its type's natural width, a
	/// full record is 5×1 + 5×2 + 5×4 + 5×4 + 5×8 + 5×8 = 135 bytes, with the signed 64-bit fields
	/// starting at offset 55 and the unsigned ones at 95.
	/// </summary>
	public Int64    llTempBigInt1;
	public Int64    llTempBigInt2;
	public Int64    llTempBigInt3;
	public Int64    llTempBigInt4;
	public Int64    llTempBigInt5;
	public UInt64    ullTempBigUInt1;
	public UInt64    ullTempBigUInt2;
	public UInt64    ullTempBigUInt3;
	public UInt64    ullTempBigUInt4;
	public UInt64    ullTempBigUInt5;
	/// <summary>
	/// Both bounds are 1, so the clamp in pack, unpack and load maps every cutver to 1: 0 becomes
	/// 1, 7 becomes 1, and 1 stays 1. As a result, the TDR_ERR_CUTVER_TOO_SMALL branch cannot be
	/// reached for this class.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Returns TDR_NO_ERROR without touching any field, so calling it does not reset a reused
	/// instance.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, and a size larger than the array, before anything is written.
	/// Only on success are buffer and usedSize replaced with the write buffer's begin pointer and
	/// used size. On any error both keep their incoming values, so check the return code before
	/// trusting usedSize.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The write buffer wraps the caller's array together with the size argument, and all
			// field writes go through it.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType  iRet = pack(ref destBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer is a ref parameter, so the caller receives whatever array getBeginPtr
				// reports once packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
	}

	/// <summary>
	/// Writes the thirty fields in the layout order. Each write's code is checked, and the first
	/// failure is returned at once. The fields before the failing one have already been handed to
	/// destBuf and are not undone.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver)
	{ 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		
		// A cutver of 0 is treated as the current version, and one newer than CURRVERSION is cut
		// down to it, so callers can pass 0 to mean the latest layout.
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}

		// The reader has no field tags to resynchronise on, so this sequence must match unpack and
		// load exactly.
		iRet = destBuf.writeUInt8(     bTempByte1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(     bTempByte2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(     bTempByte3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(     bTempByte4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(     bTempByte5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(     wTempShort1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(     wTempShort2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(     wTempShort3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(     wTempShort4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(     wTempShort5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(     iTempInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(     iTempInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(     iTempInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(     iTempInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(     iTempInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(     dwTempUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(     dwTempUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(     dwTempUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(     dwTempUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(     dwTempUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(     llTempBigInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(     llTempBigInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(     llTempBigInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(     llTempBigInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt64(     llTempBigInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(     ullTempBigUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(     ullTempBigUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(     ullTempBigUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(     ullTempBigUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(     ullTempBigUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reached only when every write succeeded, so iRet is TDR_NO_ERROR here.
		return iRet;
	}

	/// <summary>
	/// Applies the same checks as the pack wrapper, but buffer is never reassigned. usedSize is set
	/// even when unpack fails, and then holds the read buffer's used size at the point reading
	/// stopped.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutver); 
			usedSize = srcBuf.getUsedSize();
  
			return iRet;
	}
  
	/// <summary>
	/// Reads the fields back in exactly pack's order into this instance. On a failed read it
	/// returns at once, so earlier fields already hold new values while later ones keep whatever
	/// they had, leaving the object partly overwritten.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
	{ 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
     
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}


		iRet = srcBuf.readUInt8(ref     bTempByte1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref     bTempByte2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref     bTempByte3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref     bTempByte4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref     bTempByte5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref     wTempShort1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref     wTempShort2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref     wTempShort3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref     wTempShort4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref     wTempShort5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref     iTempInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref     iTempInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref     iTempInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref     iTempInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref     iTempInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref     dwTempUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref     dwTempUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref     dwTempUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref     dwTempUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref     dwTempUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref     llTempBigInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref     llTempBigInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref     llTempBigInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref     llTempBigInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt64(ref     llTempBigInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref     ullTempBigUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref     ullTempBigUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref     ullTempBigUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref     ullTempBigUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref     ullTempBigUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Mirrors the unpack wrapper but delegates to load; usedSize is again assigned regardless of
	/// the result.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutver); 
			usedSize = srcBuf.getUsedSize();
  
			return iRet;
	}
  
	/// <summary>
	/// Differs from unpack only by calling disableEndian on srcBuf first. The field order, the
	/// version clamp and the stop-on-first-error handling are identical.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
	{ 
		// Runs on the caller's srcBuf before the version check and before any field is read.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
     
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}


		iRet = srcBuf.readUInt8(ref     bTempByte1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref     bTempByte2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref     bTempByte3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref     bTempByte4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref     bTempByte5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref     wTempShort1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref     wTempShort2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref     wTempShort3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref     wTempShort4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref     wTempShort5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref     iTempInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref     iTempInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref     iTempInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref     iTempInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref     iTempInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref     dwTempUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref     dwTempUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref     dwTempUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref     dwTempUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref     dwTempUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref     llTempBigInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref     llTempBigInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref     llTempBigInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref     llTempBigInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref     llTempBigInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref     ullTempBigUInt1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref     ullTempBigUInt2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref     ullTempBigUInt3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref     ullTempBigUInt4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref     ullTempBigUInt5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error code is
	/// returned, so a failed call still yields the entries printed before the failure.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Emits one entry per field in the wire order. Each entry is labelled with the field name in
	/// square brackets and formatted with {0:d} as a decimal integer. indent and separator are
	/// passed unchanged to every printVariable call, and the first non-success code ends the
	/// output.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Each value is boxed into a one-element object array for the format string; byte fields
        // print as plain numbers from 0 to 255.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTempByte1]", "{0:d}", new object[]{bTempByte1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTempByte2]", "{0:d}", new object[]{bTempByte2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTempByte3]", "{0:d}", new object[]{bTempByte3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTempByte4]", "{0:d}", new object[]{bTempByte4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTempByte5]", "{0:d}", new object[]{bTempByte5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTempShort1]", "{0:d}", new object[]{wTempShort1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTempShort2]", "{0:d}", new object[]{wTempShort2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTempShort3]", "{0:d}", new object[]{wTempShort3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTempShort4]", "{0:d}", new object[]{wTempShort4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTempShort5]", "{0:d}", new object[]{wTempShort5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempInt1]", "{0:d}", new object[]{iTempInt1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempInt2]", "{0:d}", new object[]{iTempInt2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempInt3]", "{0:d}", new object[]{iTempInt3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempInt4]", "{0:d}", new object[]{iTempInt4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempInt5]", "{0:d}", new object[]{iTempInt5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTempUInt1]", "{0:d}", new object[]{dwTempUInt1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTempUInt2]", "{0:d}", new object[]{dwTempUInt2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTempUInt3]", "{0:d}", new object[]{dwTempUInt3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTempUInt4]", "{0:d}", new object[]{dwTempUInt4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTempUInt5]", "{0:d}", new object[]{dwTempUInt5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTempBigInt1]", "{0:d}", new object[]{llTempBigInt1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTempBigInt2]", "{0:d}", new object[]{llTempBigInt2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTempBigInt3]", "{0:d}", new object[]{llTempBigInt3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTempBigInt4]", "{0:d}", new object[]{llTempBigInt4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTempBigInt5]", "{0:d}", new object[]{llTempBigInt5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        // Unsigned 64-bit values print in full decimal, up to 18446744073709551615 for the
        // largest.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTempBigUInt1]", "{0:d}", new object[]{ullTempBigUInt1});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTempBigUInt2]", "{0:d}", new object[]{ullTempBigUInt2});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTempBigUInt3]", "{0:d}", new object[]{ullTempBigUInt3});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTempBigUInt4]", "{0:d}", new object[]{ullTempBigUInt4});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTempBigUInt5]", "{0:d}", new object[]{ullTempBigUInt5});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet; 
	}

	/// <summary>
	/// Validates the array like the other wrappers and then delegates. With a valid array the
	/// result is therefore always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left as passed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
	{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
			return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

   }
}
