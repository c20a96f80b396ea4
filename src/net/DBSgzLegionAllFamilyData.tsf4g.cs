/*
 * Converts a count-prefixed list of DBSgzLegionFamilyData records, at most 20, to and from TDR
 * byte buffers, and prints it as readable text. Each byte-array overload checks the buffer, wraps
 * it in a TdrWriteBuf or TdrReadBuf, and calls the matching buffer overload. The buffer overloads
 * clamp cutVer, handle iFamilyCnt first and then the elements in index order, and each element
 * reads or writes through the same buffer. pack and unpack handle exactly iFamilyCnt elements.
 * load turns off endian handling, reads the count and then always reads 20 elements.
 */
namespace net
{
    public class DBSgzLegionAllFamilyData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading astFamilyData entries in use. pack, unpack and visualize reject values
        /// below 0 or above 20, but load does not check it.
        /// </summary>
        public int iFamilyCnt;
        /// <summary>
        /// The constructor fills all 20 slots, so pack and load can call each element without a
        /// null check. unpack replaces the array only when it is shorter than the incoming count.
        /// </summary>
        public DBSgzLegionFamilyData[] astFamilyData;

        /// <summary>
        /// Both versions are 1. A cutVer of 0 or above 1 is clamped to 1, so every call runs as
        /// version 1 and the too-small check cannot fire.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        // default constructor
        public DBSgzLegionAllFamilyData()
        {
            // alloc memory for object array in constructor
            this.astFamilyData = new DBSgzLegionFamilyData[20];
            // Allocating every slot up front lets a later unpack with any count up to 20 reuse
            // these objects instead of allocating new ones.
            for (int i = 0; i < 20; i++)
            {
                this.astFamilyData[i] = new DBSgzLegionFamilyData();
            }

        }

        /// <summary>
        /// Does nothing and reports success; fields keep the values the constructor gave them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            return __ret;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, then packs into at most
        /// size bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType __ret = pack(ref destBuf, cutVer);
            if (__ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only after a successful pack. On failure,
                // usedSize keeps whatever value the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return __ret;
        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The count is written before it is range-checked. A bad count therefore fails with
	        // four bytes already in destBuf, though the byte-array overload then reports no
	        // output.
	        __ret = destBuf.writeInt32(iFamilyCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }

	        if (0 > iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (20 < iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // Catches an array that was replaced by a shorter one. For example, length 5 with
	        // iFamilyCnt 8 gives TDR_ERR_VAR_ARRAY_CONFLICT instead of an index exception.
	        if (astFamilyData.Length < iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	        }

	        // Elements are written back to back. The first element that fails stops the loop and
	        // its error is returned, with earlier elements already written.
	        for (int i = 0; i < iFamilyCnt; ++i)
            {
		        __ret = astFamilyData[i].pack(ref destBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
                {
			        return __ret;
		        }
	        }

	        return __ret;
        }


        /// <summary>
        /// usedSize is set whether or not unpack succeeded, so on an error it shows how far reading
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = __ret = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return __ret;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The count is stored in the field before validation, so a rejected value stays in
	        // iFamilyCnt.
	        __ret = srcBuf.readInt32(ref iFamilyCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        if (0 > iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (20 < iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // With the default 20 slots and the cap of 20, this branch runs only when the array
	        // was replaced by a shorter one. The new array has exactly iFamilyCnt entries.
	        if (astFamilyData.Length < iFamilyCnt)
            {
                astFamilyData = new DBSgzLegionFamilyData[iFamilyCnt];
                for (int i = 0; i < iFamilyCnt; i++)
                {
                    astFamilyData[i] = new DBSgzLegionFamilyData();
                }
	        }

	        // Slots past iFamilyCnt are not touched and keep their earlier contents.
	        for (int i = 0; i < iFamilyCnt; ++i)
            {
		        __ret = astFamilyData[i].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
                {
			        return __ret;
		        }
	        }

	        return __ret;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType __ret = __ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }


        /// <summary>
        /// Fixed-layout read: the count is read without a range check and is not used to size the
        /// loop.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = srcBuf.readInt32(ref iFamilyCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        // Ensures 20 slots exist, because the loop below always reads 20.
	        if (astFamilyData.Length < 20)
            {
                astFamilyData = new DBSgzLegionFamilyData[20];
                for (int i = 0; i < 20; i++)
                {
                    astFamilyData[i] = new DBSgzLegionFamilyData();
                }
	        }

	        // For example, iFamilyCnt 3 still reads 20 records, and the last 17 fill the unused
	        // slots.
	        for (int i = 0; i < 20; ++i)
            {
		        __ret = astFamilyData[i].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
                {
			        return __ret;
		        }
	        }

	        return __ret;
        }

        /// <summary>
        /// buffer gets the text produced so far even when visualize fails partway through.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType __ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return __ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyCnt]", "{0:d}", iFamilyCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        if (0 > iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (20 < iFamilyCnt)
            {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0;i < iFamilyCnt; ++i)
            {
		        // A null slot is skipped without printing its header.
		        if (astFamilyData[i] == null)
                {
			        continue;
		        }

		        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyData]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
                {
			        return __ret;
		        }

		        // A negative indent is passed to nested elements unchanged; otherwise each nested
		        // element is printed one level deeper.
		        if (0 > indent)
                {
			        __ret = astFamilyData[i].visualize(ref destBuf, indent, separator);
		        }
                else
                {
			        __ret = astFamilyData[i].visualize(ref destBuf, indent + 1, separator);
		        }

		        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
                {
			        return __ret;
		        }

	        }

	        return __ret;
        }

        /// <summary>
        /// After the length checks this only delegates, and the delegate always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = getSizeInfo(srcBuf, ref sizeInfo);
	        return __ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
};
