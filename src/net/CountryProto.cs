/*
 * Serializes three records into TDR buffers and reads them back: a list of up to 16 buff entries,
 * a length-prefixed byte blob of up to 20000 bytes, and a value union. The union's active field is
 * chosen by a numeric selector that the caller keeps outside the data. Each type has byte-array
 * wrappers that build a TdrWriteBuf or TdrReadBuf and pass it to buffer-based pack, unpack and
 * load methods, plus visualize methods that render the fields as text. pack and unpack move a
 * count or length followed by only that many elements, while load reads a fixed, full-capacity
 * layout. The union hands its blob case to BlobValue, and BuffList hands each entry to
 * SpellBuffInfo.
 */
using System;

namespace net
{
	/// <summary>
	/// Holds a signed count and an array of slots; only the first cBuffNum slots are used by pack,
	/// unpack and visualize, and a valid count lies in 0..16.
	/// </summary>
	public class BuffList  : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Number of live entries in stBuffInfo; it is a signed byte, so it can hold a negative
		/// value, which pack, unpack and visualize reject.
		/// </summary>
		public sbyte cBuffNum;
		/// <summary>
		/// Entry storage; the constructor fills all 16 slots so that serialization can call into
		/// any slot without a null check, and unpack may replace the array with a larger one.
		/// </summary>
		public SpellBuffInfo[] stBuffInfo = null;
		/// <summary>
		/// Oldest and newest layout versions; every pack, unpack and load first clamps the
		/// requested cutVer into this range.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public BuffList ()
		{
			stBuffInfo = new SpellBuffInfo[16];
			for (int ii=0; ii<16; ++ii) {
				stBuffInfo[ii] = new SpellBuffInfo();		
			}
		}

		/// <summary>
		/// Changes no field and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Validates the caller's array, wraps its first size bytes in a TdrWriteBuf and packs into
		/// it; buffer and usedSize are updated only when packing succeeds, so after an error
		/// usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// object is built.
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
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
			// A cutVer of 0, or one newer than CURRVERSION, means the current version; with both
			// versions at 1, a request of 0 or 5 is packed as version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte is written before it is range-checked, so when a later check fails
			// that byte has already been added to destBuf.
			iRet = destBuf.writeInt8(cBuffNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Counts must lie in 0..16 and may not exceed the slot array; for example, cBuffNum 3
			// writes one count byte followed by the packed forms of slots 0, 1 and 2 only.
			if (0 > cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (16 < cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (stBuffInfo.Length < cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Stops at the first entry that fails and returns its error; whatever the earlier
			// entries wrote stays in the buffer.
			for (int i=0; i<cBuffNum; i++)
			{
				iRet = stBuffInfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even on failure, reporting how far reading got before
		/// the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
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
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count is read first and decides how many entries follow; it is validated before
			// any entry is read.
			iRet = srcBuf.readInt8(ref cBuffNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (0 > cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (16 < cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array only grows, and only when it is shorter than the count, for example after
			// stBuffInfo was replaced by a smaller array; slots past cBuffNum keep whatever they
			// held before.
			if (stBuffInfo.Length < cBuffNum)
			{
				stBuffInfo = new SpellBuffInfo[cBuffNum];
				for (int ii=0; ii<cBuffNum; ++ii) {
					stBuffInfo[ii] = new SpellBuffInfo();		
				}
			}

			for (int i=0; i<cBuffNum; i++)
			{
				iRet = stBuffInfo[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		/// <summary>
		/// Reads a fixed-size image rather than a counted one: after the count byte it loads all 16
		/// slots whatever cBuffNum says, and it does not range-check the count.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Calls disableEndian on srcBuf before any read, a step unpack does not take; the same
			// buffer is then passed to each nested SpellBuffInfo.load call.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt8(ref cBuffNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Makes sure 16 slots exist, because the loop below always touches indices 0 to 15.
			if (stBuffInfo.Length < 16)
			{
				stBuffInfo = new SpellBuffInfo[16];
				for (int ii=0; ii<16; ++ii) {
					stBuffInfo[ii] = new SpellBuffInfo();		
				}
			}
			for (int i=0; i<16; i++)
			{
				iRet = stBuffInfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// Renders into a fresh TdrVisualBuf and returns its text even when rendering stopped with
		/// an error, so buffer may hold partial output.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the count in hex, for example 0x03 for three entries, then a labelled header and
		/// a nested dump for each live entry.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[cBuffNum]","0x{0:x2}", cBuffNum);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (16 < cBuffNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Null slots are skipped without failing, and no index line is printed for them.
			for (int i=0; i<cBuffNum; i++)
			{
				if (stBuffInfo[i] == null)
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stBuffInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed down unchanged; otherwise nested entries are
				// indented one level deeper than their header.
				if (0 > indent)
				{
					iRet = stBuffInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stBuffInfo[i].visualize(ref destBuf, indent+1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}


		/// <summary>
		/// Passes the wrapped buffer to the overload below, which always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	/// <summary>
	/// Variable-length byte payload: dwLength says how many of the bytes in astData are meaningful
	/// on the wire.
	/// </summary>
	public class BlobValue  : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Count of used bytes in astData; values above 20000 are rejected by pack, unpack and
		/// visualize.
		/// </summary>
		public UInt32 dwLength;
		public byte[] astData = null;
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public BlobValue ()
		{
			// Sized to the 20000-byte maximum up front, so pack and load can index any valid
			// position.
			astData = new byte[20000];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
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
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The layout is a 4-byte length followed by that many raw bytes; for example, dwLength
			// 3 with data 7, 8, 9 adds 7 bytes to destBuf. The length is written before it is
			// checked against 20000.
			iRet = destBuf.writeUInt32(dwLength);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (20000 < dwLength)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astData.Length < dwLength)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Bytes are written one writeUInt8 call at a time; an error partway through leaves the
			// earlier bytes in destBuf.
			for (int i=0; i< dwLength; i++)
			{
				iRet = destBuf.writeUInt8(astData[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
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
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The length is checked against 20000 before astData is touched, so a corrupted length
			// cannot cause a huge allocation.
			iRet = srcBuf.readUInt32(ref dwLength);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			if (20000 < dwLength)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// astData is reallocated only when it is shorter than dwLength; bytes past dwLength
			// keep their previous contents.
			if (astData.Length < dwLength)
			{
				astData = new byte[dwLength];
			}

			for (int i=0; i< dwLength; i++)
			{
				iRet = srcBuf.readUInt8(ref astData[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		/// <summary>
		/// Reads the fixed layout: the 4-byte length and then all 20000 data bytes whatever
		/// dwLength says, 20004 bytes in all on success, with no upper-bound check on the length.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref dwLength);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (astData.Length < 20000)
			{
				astData = new byte[20000];
			}
			for (int i=0; i< 20000; i++)
			{
				iRet = srcBuf.readUInt8(ref astData[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the length in decimal, an array header carrying that length, each byte as a
		/// space-prefixed decimal, and finally the separator; for example, length 2 with bytes 5
		/// and 6 yields " 5 6" after the header.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwLength]","{0:d}", dwLength);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (20000 < dwLength)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[astData]", dwLength);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			for (int i=0; i< dwLength; i++)
			{
				iRet = destBuf.sprintf(" {0:d}", astData[i]);

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			iRet = destBuf.sprintf("{0}", separator);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}


		/// <summary>
		/// As in BuffList, the buffer-based overload always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO
		/// and leaves sizeInfo unset.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
	public partial class CountryBaseAttrValue
	{
		/// <summary>
		/// Union storage in which only the field matching the selector is meaningful: 1-20 use
		/// bValue, 21-40 wValue, 41-60 iValue, 61-80 dwValue, 81-100 ullValue, 101-120 the C string
		/// szValue, and 121-180 blobValue; any other selector maps to no field.
		/// </summary>
		public byte bValue;
		public Int16 wValue;
		public Int32 iValue;
		public UInt32 dwValue;
		public UInt64 ullValue;
		/// <summary>
		/// Allocated with LENGTH_szValue bytes by construct, unpack or load when a string selector
		/// finds it null; pack and visualize fail while it is still null.
		/// </summary>
		public byte[] szValue = null;
		/// <summary>
		/// Created on demand by select, so construct, load and visualize create it as a side effect
		/// for selectors 121..180; pack fails unless it already exists.
		/// </summary>
		public BlobValue blobValue = null;
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public CountryBaseAttrValue ()
		{
		}



		/// <summary>
		/// Returns the object that serializes itself for this selector: the blob for 121..180,
		/// created if missing, and otherwise null, meaning the caller handles a scalar or string
		/// field directly.
		/// </summary>
		public tsf4g_csharp_interface select(Int64 selector)
		{
			if (selector >= 121 && selector <= 180)
			{
				if (null == blobValue)
				{
					blobValue = new BlobValue();
				}
				return blobValue;
			}

			switch (selector)
			{
			default:
				return null;
			}
		}

		/// <summary>
		/// Capacity of szValue including the terminating zero, so the longest accepted string has
		/// 200 characters.
		/// </summary>
		public static readonly UInt32 LENGTH_szValue = 201;

		/// <summary>
		/// For the blob range it creates the blob through select and delegates to it; for scalar
		/// ranges it zeroes the field; for strings it only allocates szValue when null and leaves
		/// existing contents as they are. Selectors outside 1..180 change nothing and succeed.
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface union_entry = select(selector);

			if (null != union_entry)
			{
				return union_entry.construct();
			}
			if (1 <= selector && selector <= 20)
			{
				bValue = 0;
			}
			else if (21 <= selector && selector <= 40)
			{
				wValue = 0;
			}
			else if (41 <= selector && selector <= 60)
			{
				iValue = 0;
			}
			else if (61 <= selector && selector <= 80)
			{
				dwValue = 0;
			}
			else if (81 <= selector && selector <= 100)
			{
				ullValue = 0;
			}
			else if (101 <= selector && selector <= 120)
			{
				if (null == szValue)
				{
					szValue = new byte[201];
				}
			}

			return iRet;
		}

		/// <summary>
		/// The selector is not written to the buffer; the reader must get it elsewhere and pass the
		/// same value to unpack. buffer and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes only the selected field; a selector outside 1..180 writes nothing and still
		/// returns success.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (1 <= selector && selector <= 20)
			{
				iRet = destBuf.writeUInt8(bValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (21 <= selector && selector <= 40)
			{
				iRet = destBuf.writeInt16(wValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (41 <= selector && selector <= 60)
			{
				iRet = destBuf.writeInt32(iValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (61 <= selector && selector <= 80)
			{
				iRet = destBuf.writeUInt32(dwValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (81 <= selector && selector <= 100)
			{
				iRet = destBuf.writeUInt64(ullValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (101 <= selector && selector <= 120)
			{
				if (null == szValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// The string is framed by a 4-byte length that is not known yet, so its position
				// is saved, 4 bytes are reserved, and the length is patched in after the text is
				// written.
				int backup_size = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				int pre_size = destBuf.getUsedSize();
				int strLen = TdrTypeUtil.cstrlen(szValue);

				// Strings of 201 or more characters are refused; the longest accepted one plus its
				// terminator fills exactly LENGTH_szValue bytes.
				if (strLen >= 201)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szValue, strLen);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				// A zero terminator is always appended and counted in the prefix; for example,
				// "abc" gives strLen 3, writes 3 bytes plus 0, and patches 4 into the reserved
				// slot.
				iRet = destBuf.writeUInt8(0);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				int used_size = destBuf.getUsedSize() - pre_size;
				// Overwrites the reserved slot at backup_size rather than appending, so used_size
				// covers the text and terminator but not the prefix itself.
				iRet = destBuf.writeUInt32((UInt32)used_size, backup_size);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			else if (121 <= selector && selector <= 180)
			{
				if (null == blobValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = blobValue.pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		/// <summary>
		/// The caller must pass the selector that was used when packing; usedSize is reported even
		/// on failure.
		/// </summary>
		public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the field matching the selector; selectors outside 1..180 read nothing, change no
		/// field and succeed.
		/// </summary>
		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (1 <= selector && selector <= 20)
			{
				iRet = srcBuf.readUInt8(ref bValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (21 <= selector && selector <= 40)
			{
				iRet = srcBuf.readInt16(ref wValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (41 <= selector && selector <= 60)
			{
				iRet = srcBuf.readInt32(ref iValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (61 <= selector && selector <= 80)
			{
				iRet = srcBuf.readUInt32(ref dwValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (81 <= selector && selector <= 100)
			{
				iRet = srcBuf.readUInt64(ref ullValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (101 <= selector && selector <= 120)
			{
				if (null == szValue)
				{
					szValue = new byte[201];
				}
				UInt32 iSize = 0;

				// The string arrives as a 4-byte size that counts the terminator.
				iRet = srcBuf.readUInt32(ref iSize);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				// The size is checked against the remaining input before any allocation, then
				// against LENGTH_szValue: a size up to 201 that exceeds the current array causes a
				// reallocation to exactly that size, and anything larger fails.
				if(iSize > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				
				if(iSize > szValue.GetLength(0))
				{
					if(iSize <= LENGTH_szValue)
					{
						szValue = new byte[iSize];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				
				// A size of 0 is refused, since the check below indexes szValue[iSize-1].
				if(1 > iSize)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref szValue, (int)iSize);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// Two consistency checks follow: the last byte within the declared size must be
				// zero, and cstrlen plus one must equal the size; for example, size 4 carrying
				// "abc" and a zero passes because 3 + 1 = 4.
				if(0 != szValue[iSize-1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				int strLen = TdrTypeUtil.cstrlen(szValue) + 1;
				if(iSize != (UInt32)strLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

			}
			else if (121 <= selector && selector <= 180)
			{
				// The blob is created on demand and fills itself from the stream, reading its own
				// length prefix.
				if (null == blobValue)
				{
					blobValue = new BlobValue();
				}
				iRet = blobValue.unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Fixed-layout reading: the blob range goes through select and BlobValue.load, scalars are
		/// read as in unpack, and strings read exactly 201 bytes with no size prefix and no
		/// terminator checks.
		/// </summary>
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface union_entry = select(selector);

			if (null != union_entry)
			{
				return union_entry.load(ref srcBuf, cutVer);
			}
			if (1 <= selector && selector <= 20)
			{
				iRet = srcBuf.readUInt8(ref bValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (21 <= selector && selector <= 40)
			{
				iRet = srcBuf.readInt16(ref wValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (41 <= selector && selector <= 60)
			{
				iRet = srcBuf.readInt32(ref iValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (61 <= selector && selector <= 80)
			{
				iRet = srcBuf.readUInt32(ref dwValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (81 <= selector && selector <= 100)
			{
				iRet = srcBuf.readUInt64(ref ullValue);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (101 <= selector && selector <= 120)
			{
				if (null == szValue)
				{
					szValue = new byte[201];
				}
				// szValue is grown to LENGTH_szValue if an earlier unpack left it shorter, because
				// the fixed read always fills 201 bytes.
				int strSize = 201;
				if (szValue.GetLength(0) < strSize)
				{
					szValue = new byte[LENGTH_szValue];
				}
				iRet = srcBuf.readCString(ref szValue, strSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Renders only the selected field under its name; the blob range goes through select and
		/// so creates an empty blob if none exists. A null string fails, and selectors outside
		/// 1..180 print nothing.
		/// </summary>
		public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface union_entry = select(selector);

			if (null != union_entry)
			{
				return union_entry.visualize(ref destBuf, indent, separator);
			}
			if (1 <= selector && selector <= 20)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bValue]", "{0:d}" ,bValue );

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (21 <= selector && selector <= 40)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wValue]", "{0:d}" ,wValue );

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (41 <= selector && selector <= 60)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iValue]", "{0:d}" ,iValue );

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (61 <= selector && selector <= 80)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwValue]", "{0:d}" ,dwValue );

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (81 <= selector && selector <= 100)
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullValue]", "{0:d}" ,ullValue );

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else if (101 <= selector && selector <= 120)
			{
				if (null == szValue)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}

				iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szValue]", szValue);

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}

			return iRet;
		}

	}

}
