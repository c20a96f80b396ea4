/*
 * Defines the mail attachment records and how they are serialized. There are two tagged unions,
 * MailAppedixInfo and CSMailAppedixInfo, and each holds a money, item or experience payload chosen
 * by a numeric selector. The wrappers MailAppendix and CSMailAppendix store a one-byte tag in
 * bAppendixType and pass it as that selector, so the tag and the payload always travel together:
 * the tag is written or read first, then the matching union member. Every byte-array overload
 * wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to the buffer
 * overload. Each buffer overload clamps the requested cutVer to its CURRVERSION before any bytes
 * move. The two families differ in the item type held in slot 2 and in their current version, 28
 * versus 1.
 */
using System.Net.Sockets;
using scg = global::System.Collections.Generic;
namespace net
{
	/// <summary>
	/// Union of the three attachment payloads. Only the field that matches the selector passed to a
	/// method is created, packed, read or shown; the other fields are left as they are, so several
	/// can be non-null at once.
	/// </summary>
	public class MailAppedixInfo
	{
		public  MailAppedixInfo()
		{
		}

		public MailAppendixMoney stMoney;
		public ItemInfo stItem;
		public MailAppendixExp stExp;
		/// <summary>
		/// Version window for cutVer. A cutVer of 0 or above 28 becomes 28, and values from 1 to 28
		/// pass unchanged.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 28;

         /// <summary>
         /// Maps selector 1 to stMoney, 2 to stItem and 3 to stExp, creating the field first if it
         /// is null, so a known selector always yields a usable object. Any other selector returns
         /// null, and every caller treats that as "nothing to do". For example, select(2) on a
         /// fresh instance assigns a new ItemInfo and returns it.
         /// </summary>
         public tsf4g_csharp_interface select(long selector)
         {
			if ((selector == 1))
			{
				if (stMoney == null)
				{
					stMoney = new MailAppendixMoney();
				}
				return stMoney;
			}
			if ((selector == 2))
			{
				if (stItem == null)
				{
					stItem = new ItemInfo();
				}
				return stItem;
			}
			if ((selector == 3))
			{
				if (stExp == null)
				{
					stExp = new MailAppendixExp();
				}
				return stExp;
			}
			return null;
		}
		

		/// <summary>
		/// Because this goes through select, it also allocates the chosen member if it is missing.
		/// An unknown selector returns TDR_NO_ERROR without touching anything.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.construct();
			}
			return iRet;
		}

        /// <summary>
        /// Rejects an empty array, or a size larger than the array, before any writing. On success
        /// the caller's buffer is replaced by the write buffer's begin pointer and usedSize is set;
        /// on any error neither ref argument is changed.
        /// </summary>
        public TdrError.ErrorType pack(long selector,
	    	ref byte[] buffer, int size, ref int usedSize, uint cutVer)
       {
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

        /// <summary>
        /// Unlike unpack and load, this never creates a missing member: a null selected field fails
        /// with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. A selector other than 1, 2 or 3 writes no
        /// bytes and still reports success.
        /// </summary>
        public TdrError.ErrorType pack(long selector,
       		ref TdrWriteBuf destBuf, uint cutVer)
       {
			// Clamps the version so nested members are never asked for a version newer than this
			// type knows. For example, cutVer 40 or 0 becomes 28, and cutVer 5 stays 5.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((selector == 1))
            {

                if (stMoney == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stMoney.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 2))
            {

                if (stItem == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stItem.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 3))
            {

                if (stExp == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stExp.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

			return iRet;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, so the caller sees how many
		/// bytes were consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, 
			ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}

        /// <summary>
        /// Creates the selected member when it is null before reading into it, so a freshly built
        /// union can be filled straight from the stream. An unknown selector consumes no bytes and
        /// returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType unpack(long selector,
			ref TdrReadBuf srcBuf, uint cutVer)
       {
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((selector == 1))
            {

                if (stMoney == null)
                {
                    stMoney = new MailAppendixMoney();
                }
                iRet = stMoney.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 2))
            {

                if (stItem == null)
                {
                    stItem = new ItemInfo();
                }
                iRet = stItem.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 3))
            {

                if (stExp == null)
                {
                    stExp = new MailAppendixExp();
                }
                iRet = stExp.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

			return iRet;
		}


		/// <summary>
		/// Same argument checks as unpack, and usedSize is likewise reported whether or not the
		/// load succeeded.
		/// </summary>
		public TdrError.ErrorType load(long selector, 
			ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}

        /// <summary>
        /// The disableEndian call changes the state of the caller's srcBuf before any value is
        /// read, and that state holds for the nested member's load too. The member is found through
        /// select, so it is created when missing, just as in unpack.
        /// </summary>
        public TdrError.ErrorType load(long selector,
			ref TdrReadBuf srcBuf, uint cutVer)
       {
			srcBuf.disableEndian();
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.load(ref srcBuf, cutVer);
			}
			return iRet;
		}

		/// <summary>
		/// Always starts from a new, empty TdrVisualBuf and copies out its text even when
		/// visualizing failed, so the string may hold partial output.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, 
			ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(selector, ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
			return iRet;
		}


		/// <summary>
		/// Because select allocates missing members, visualizing a selector whose field was never
		/// set prints a default-constructed object and leaves it assigned.
		/// </summary>
		public TdrError.ErrorType visualize(long selector,
					ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.visualize(ref destBuf, indent, separator);
			}
			return iRet;
		}

	}
	
	/// <summary>
	/// Attachment record laid out as one unsigned byte (bAppendixType) followed by the union member
	/// that byte selects. The constructor always allocates stAppendix, so the pack, unpack, load
	/// and visualize paths can dereference it without checks.
	/// </summary>
	public class MailAppendix : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  MailAppendix()
		{
			stAppendix = new MailAppedixInfo();
		}

		/// <summary>
		/// Tag that doubles as the union selector: 1 for money, 2 for item, 3 for experience. Any
		/// other value is still written and read, but no payload follows it.
		/// </summary>
		public byte bAppendixType;
		public MailAppedixInfo stAppendix;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 28;
		
		/// <summary>
		/// Does no work and does not construct the nested union member; callers needing a default
		/// payload must go through stAppendix.construct with a selector.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		/// Unlike the union's overloads, this also rejects a null array before calling GetLength.
		/// The buffer and usedSize outputs are updated only when the whole record packs without
		/// error.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
	    	ref int usedSize, uint cutVer)
       {
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		 /// <summary>
		 /// Order matters: the reader learns which member follows only from the tag, so the tag
		 /// byte must come first. For example, bAppendixType 3 produces the byte 3 followed by
		 /// stExp's encoding. If the payload then fails, the tag has already gone into destBuf.
		 /// </summary>
		 public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		       uint cutVer)
       {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Widens the byte tag to the long selector the union expects. Values 0 to 255 map
			// directly, so only 1, 2 and 3 reach a member.
			long selector = (long)bAppendixType;
            iRet = this.stAppendix.pack(selector, ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// usedSize is reported even on failure, matching the union's byte-array unpack.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size,
			   ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		 }
		 /// <summary>
		 /// The tag is read straight into bAppendixType, so if reading the payload fails afterwards
		 /// the object keeps the new tag alongside a partly filled member.
		 /// </summary>
		 public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
			 uint cutVer)
       {

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
            iRet = this.stAppendix.unpack(selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// Null, empty and oversized-size checks as in unpack, then delegation with usedSize
		/// reported unconditionally.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size,
			   ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}
		  /// <summary>
		  /// disableEndian is applied here and again inside stAppendix.load, on the same buffer.
		  /// The tag is read before the payload, mirroring the order pack writes.
		  /// </summary>
		  public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		   uint cutVer)
       {
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
            iRet = this.stAppendix.load(selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// Returns the text gathered so far even when an error stopped visualization midway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,
				int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		

		 /// <summary>
		 /// Prints the tag, then an "[stAppendix]" heading, then the selected member one indent
		 /// level deeper. A negative indent is passed on unchanged rather than incremented: indent
		 /// 2 prints the member at 3, while indent -1 stays -1.
		 /// </summary>
		 public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
		 		int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAppendixType]", "{0:d}", this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAppendix]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
			if (indent < 0)
			{
	            iRet = this.stAppendix.visualize(selector, ref destBuf, indent, separator);
			}
			else
			{
	            iRet = this.stAppendix.visualize(selector, ref destBuf, indent+1, separator);
			}
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}
		

		/// <summary>
		/// Validates the array, then defers to the buffer overload; this overload does not check
		/// for a null array.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so a record's
		/// length cannot be learned through this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// Same selector scheme and methods as MailAppedixInfo, but slot 2 holds a CSItemInfo, and the
	/// version window is the single value 1.
	/// </summary>
	public class CSMailAppedixInfo
	{
		public  CSMailAppedixInfo()
		{
		}

		public MailAppendixMoney stMoney;
		public CSItemInfo stCSItem;
		public MailAppendixExp stExp;
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With CURRVERSION equal to BASEVERSION, every cutVer ends up as 1: both 0 and 28 are
		/// clamped to 1 before being passed to members.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

         /// <summary>
         /// Selector 1 maps to stMoney, 2 to stCSItem and 3 to stExp, each created on demand; any
         /// other value returns null.
         /// </summary>
         public tsf4g_csharp_interface select(long selector)
         {
			if ((selector == 1))
			{
				if (stMoney == null)
				{
					stMoney = new MailAppendixMoney();
				}
				return stMoney;
			}
			if ((selector == 2))
			{
				if (stCSItem == null)
				{
					stCSItem = new CSItemInfo();
				}
				return stCSItem;
			}
			if ((selector == 3))
			{
				if (stExp == null)
				{
					stExp = new MailAppendixExp();
				}
				return stExp;
			}
			return null;
		}
		

		/// <summary>
		/// Allocates the selected member through select as a side effect; unknown selectors succeed
		/// without effect.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.construct();
			}
			return iRet;
		}

        /// <summary>
        /// Buffer and usedSize change only on success; an empty array or an oversized size is
        /// refused up front.
        /// </summary>
        public TdrError.ErrorType pack(long selector,
	    	ref byte[] buffer, int size, ref int usedSize, uint cutVer)
       {
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

        /// <summary>
        /// A null selected member fails instead of being created, and a selector outside 1 to 3
        /// writes nothing and succeeds. Nested members are always packed with cutVer 1.
        /// </summary>
        public TdrError.ErrorType pack(long selector,
       		ref TdrWriteBuf destBuf, uint cutVer)
       {
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if ((selector == 1))
            {

                if (stMoney == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stMoney.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 2))
            {

                if (stCSItem == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stCSItem.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 3))
            {

                if (stExp == null)
                {
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = stExp.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

			return iRet;
		}

		/// <summary>
		/// usedSize reflects the bytes consumed even when the nested unpack reports an error.
		/// </summary>
		public TdrError.ErrorType unpack(long selector, 
			ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}

        /// <summary>
        /// Missing members are created before reading, so a new union can be filled directly;
        /// unknown selectors read nothing.
        /// </summary>
        public TdrError.ErrorType unpack(long selector,
			ref TdrReadBuf srcBuf, uint cutVer)
       {
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((selector == 1))
            {

                if (stMoney == null)
                {
                    stMoney = new MailAppendixMoney();
                }
                iRet = stMoney.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 2))
            {

                if (stCSItem == null)
                {
                    stCSItem = new CSItemInfo();
                }
                iRet = stCSItem.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if ((selector == 3))
            {

                if (stExp == null)
                {
                    stExp = new MailAppendixExp();
                }
                iRet = stExp.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

			return iRet;
		}


		/// <summary>
		/// Wraps the array and always reports usedSize, as unpack does.
		/// </summary>
		public TdrError.ErrorType load(long selector, 
			ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}

        /// <summary>
        /// Turns off endian handling on srcBuf before reading, then loads into the member chosen,
        /// and created if needed, by select.
        /// </summary>
        public TdrError.ErrorType load(long selector,
			ref TdrReadBuf srcBuf, uint cutVer)
       {
			srcBuf.disableEndian();
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.load(ref srcBuf, cutVer);
			}
			return iRet;
		}

		/// <summary>
		/// Output comes from a fresh visual buffer and is returned even after a failure.
		/// </summary>
		public TdrError.ErrorType visualize(long selector, 
			ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(selector, ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
			return iRet;
		}


		/// <summary>
		/// Visualizing a selector whose member is null leaves a new default member assigned,
		/// because select allocates it.
		/// </summary>
		public TdrError.ErrorType visualize(long selector,
					ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface csi = select(selector);
			if (csi != null)
			{
				return csi.visualize(ref destBuf, indent, separator);
			}
			return iRet;
		}

	}
	
	/// <summary>
	/// Record with the same one-byte-tag-then-payload layout as MailAppendix, built on
	/// CSMailAppedixInfo, so slot 2 carries a CSItemInfo and every version clamps to 1.
	/// </summary>
	public class CSMailAppendix : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  CSMailAppendix()
		{
			stAppendix = new CSMailAppedixInfo();
		}

		/// <summary>
		/// Selects 1 money, 2 CSItemInfo or 3 experience; other values are kept as the tag with no
		/// payload.
		/// </summary>
		public byte bAppendixType;
		public CSMailAppedixInfo stAppendix;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Leaves both the tag and the nested union untouched.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		/// Checks for a null array as well as an empty one; the outputs are updated only after the
		/// tag and payload both pack cleanly.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
	    	ref int usedSize, uint cutVer)
       {
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		 /// <summary>
		 /// Writes the tag before the payload so a reader can pick the member. A null member for
		 /// the chosen tag fails after the tag byte is already in destBuf.
		 /// </summary>
		 public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		       uint cutVer)
       {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			long selector = (long)bAppendixType;
            iRet = this.stAppendix.pack(selector, ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// usedSize is written whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size,
			   ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		 }
		 /// <summary>
		 /// bAppendixType is overwritten before the payload is read, so a failed payload read still
		 /// leaves the new tag in place.
		 /// </summary>
		 public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
			 uint cutVer)
       {

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
            iRet = this.stAppendix.unpack(selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// Applies the same null, empty and size checks, then reports usedSize whatever the
		/// outcome.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size,
			   ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	    	return iRet;
		}
		  /// <summary>
		  /// disableEndian runs first and again inside the union's load; the tag read then drives
		  /// which member is created and loaded.
		  /// </summary>
		  public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		   uint cutVer)
       {
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
            iRet = this.stAppendix.load(selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}

		/// <summary>
		/// Partial text is still returned when an error occurs during visualization.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,
				int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		

		 /// <summary>
		 /// The member is indented one level past the header unless indent is negative, in which
		 /// case the same negative value is passed through.
		 /// </summary>
		 public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
		 		int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAppendixType]", "{0:d}", this.bAppendixType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAppendix]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			long selector = (long)bAppendixType;
			if (indent < 0)
			{
	            iRet = this.stAppendix.visualize(selector, ref destBuf, indent, separator);
			}
			else
			{
	            iRet = this.stAppendix.visualize(selector, ref destBuf, indent+1, separator);
			}
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

			return iRet;
		}
		

		/// <summary>
		/// Only the array length and size are checked before delegation, so any valid buffer still
		/// ends in the fixed error below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		

		/// <summary>
		/// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
