/*
 * Converts four message classes to and from byte buffers: two requests carrying ItemPos positions,
 * a hole number and 64-bit IDs, and two responses carrying an Int32 result and a byte flag. In
 * each class the byte[] overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and hand
 * off to the buffer overloads. Those overloads clamp cutVer, then write or read the fields one by
 * one in a fixed order and stop at the first error code. load follows the unpack order but first
 * calls disableEndian on the reader, and visualize prints the same fields as labelled text. Nested
 * ItemPos fields delegate to ItemPos's own methods with the same cutVer.
 */
using System;

namespace net
{
    /// <summary>
    /// Request message holding two nested ItemPos values plus three primitives. pack, unpack and
    /// load all walk stEquipPos, stStonePos, bHoleNo, ullEquipGID and ullStoneGID in that order, so
    /// sender and receiver must agree on that sequence. A new field has to go at the same place in
    /// all three methods and in visualize.
    /// </summary>
    public class CSReqInlaidStone : IPackable, IUnpackable, tsf4g_csharp_interface
    {
      /// <summary>
      /// Allocates both ItemPos members because pack, unpack, load and visualize call methods on
      /// them directly with no null check; assigning null to either field afterwards makes those
      /// calls throw.
      /// </summary>
      public CSReqInlaidStone()
      {
        stEquipPos = new ItemPos();
        stStonePos = new ItemPos();
      }
      /// <summary>
      /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with both
      /// set to 1, every call that proceeds works at version 1.
      /// </summary>
      public static readonly UInt32 BASEVERSION = 1;
      public static readonly UInt32 CURRVERSION = 1;
      /// <summary>
      /// Returns TDR_NO_ERROR without touching any field, so it neither resets values nor allocates
      /// the ItemPos members; only the constructor does the allocation.
      /// </summary>
      public TdrError.ErrorType construct()
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        return terr_;
      }

      /// <summary>
      /// Array entry point for encoding: rejects a null or empty array or a size larger than the
      /// array, then builds a TdrWriteBuf from the array and size and reports back through the ref
      /// parameters.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
      {
        // Example: for a 64-byte array, size 64 passes and size 80 returns
        // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written; a size smaller than the
        // array is accepted.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
  
        TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terr_ = pack(ref writeBuf,cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR == terr_)
        {      
          // buffer and usedSize are assigned only when encoding succeeds, so after an error the
          // caller's usedSize keeps whatever value it had before the call.
          buffer = writeBuf.getBeginPtr();
          usedSize = writeBuf.getUsedSize();
        }

        return terr_;
      }

      /// <summary>
      /// Writes the fields into an existing TdrWriteBuf, so this message can be packed as part of a
      /// larger buffer. The first non-success code from any write is returned at once, and nothing
      /// here undoes the bytes already written.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, so 0, 1 and 7 all become
        // 1 here; only a value still under BASEVERSION after this step is rejected.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Nested positions go first, each through ItemPos.pack with the same cutVer, so their
        // encoded size decides where bHoleNo starts.
        terr_ = stEquipPos.pack(ref destBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = stStonePos.pack(ref destBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        // After the two positions come bHoleNo as one byte and then the two UInt64 IDs, equipment
        // ID before stone ID; unpack and load read them back in this order.
        terr_ = destBuf.writeUInt8(bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = destBuf.writeUInt64(ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = destBuf.writeUInt64(ullStoneGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      /// <summary>
      /// Unlike pack, usedSize is set from the reader even when decoding fails, so it is filled in
      /// on error as well as on success.
      /// </summary>
      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
  
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr_ = unpack(ref readBuf,cutVer);
        
        usedSize = readBuf.getUsedSize();
        
        return terr_;
      }

      /// <summary>
      /// Reads the fields in the order pack wrote them. When a read fails, fields read earlier
      /// already hold their new values while later ones keep what the object had, so a failed
      /// unpack can leave the object partly updated.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // stEquipPos and stStonePos must already exist, which the constructor ensures;
        // ItemPos.unpack fills the existing objects rather than creating new ones here.
        terr_ = stEquipPos.unpack(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = stStonePos.unpack(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt8(ref bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullStoneGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      /// <summary>
      /// Same array checks and usedSize rule as unpack, but routes to load instead.
      /// </summary>
      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
       
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr_ = load(ref readBuf,cutVer);
        
        usedSize = readBuf.getUsedSize();

        return terr_;
      }

      /// <summary>
      /// Decodes like unpack, field for field. It differs only in calling disableEndian on the
      /// reader first and in using ItemPos.load for the nested positions.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
        // Called before the version check and before any field is read, so it takes effect even
        // when this method then returns an error. Because srcBuf is passed by ref, the change
        // stays on the caller's reader after load returns.
        srcBuf.disableEndian();

        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Uses ItemPos.load, not unpack, so the nested positions are decoded through the same load
        // path on the same reader.
        terr_ = stEquipPos.load(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = stStonePos.load(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt8(ref bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullStoneGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      /// <summary>
      /// Text entry point: fills a fresh TdrVisualBuf and copies its text into buffer even when
      /// visualize returns an error, so the caller may receive partial output.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
        TdrVisualBuf dstVisualBuf = new TdrVisualBuf();

        TdrError.ErrorType terr_ = visualize(ref dstVisualBuf, indent, separator);
        
        buffer = dstVisualBuf.getVisualBuf();
        
        return terr_;
      }

      /// <summary>
      /// Prints each primitive field with TdrBufUtil.printVariable under its bracketed name. Each
      /// nested ItemPos gets a label entry followed by its own visualize output, and the first
      /// error ends the output.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {       
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;

        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]",true);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        // A non-negative indent is raised by one for the nested fields, so indent 2 prints the
        // contents of stEquipPos at 3; a negative indent is passed through unchanged, so -1 stays
        // -1.
        if(0 > indent)
        {
          terr_ = stEquipPos.visualize(ref destBuf, indent, separator);
        }
        else
        {
          terr_ = stEquipPos.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStonePos]",true);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        if(0 > indent)
        {
          terr_ = stStonePos.visualize(ref destBuf, indent, separator);
        }
        else
        {
          terr_ = stStonePos.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        // Numeric fields are passed the "{0:d}" format, a decimal integer format, so an
        // ullEquipGID of 4096 is printed as 4096.
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHoleNo]","{0:d}", bHoleNo);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
            return terr_;
        }
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEquipGID]","{0:d}", ullEquipGID);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
            return terr_;
        }
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullStoneGID]","{0:d}", ullStoneGID);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
            return terr_;
        }

        return terr_;
      }

      /// <summary>
      /// Checks the array the same way pack does, then defers to the TdrReadBuf overload; an
      /// invalid array gives TDR_ERR_INVALID_BUFFER_PARAMETER and a valid one gives that overload's
      /// result.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType terr_ = getSizeInfo(srcBuf, ref sizeInfo);

        return terr_;
      }

      /// <summary>
      /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so a message
      /// length cannot be obtained from the bytes through this method.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

        /// <summary>
        /// Declaration order has no effect on the encoding; the bytes follow the order of the calls
        /// in pack, unpack and load, which happens to match the order listed here.
        /// </summary>
        public ItemPos stEquipPos;      /* 装备包裹位置 */
        public ItemPos stStonePos;      /* 宝石包裹位置 */
        public byte bHoleNo;		/* 孔号 */
        public UInt64 ullEquipGID;	/* 装备全局ID */
        public UInt64 ullStoneGID;	/* 宝石全局ID */
      
    }
    /// <summary>
    /// Response message with only two primitive fields and no nested structure, so it needs no
    /// constructor. iResult and bSucc start at 0 in a new instance, and construct() leaves them
    /// there.
    /// </summary>
    public class CSResInlaidStone : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
          TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
          
          return terr_;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr_ = pack(ref writeBuf,cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == terr_)
            {      
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }

            return terr_;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iResult is written first as an Int32 and bSucc follows as one byte. The readers take
            // them in the same order, and changing the order on one side alone mismatches both
            // values.
            terr_ = destBuf.writeInt32(iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = destBuf.writeUInt8(bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        /// <summary>
        /// usedSize is set even on a failed decode, as in the request classes.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = unpack(ref readBuf,cutVer);
            
            usedSize = readBuf.getUsedSize();
            
            return terr_;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If the Int32 read fails, bSucc is not read at all and keeps its previous value.
            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = load(ref readBuf,cutVer);
            
            usedSize = readBuf.getUsedSize();

            return terr_;
        }

        /// <summary>
        /// Decodes the same two fields as unpack after calling disableEndian on the reader; the
        /// setting stays on the caller's srcBuf since it is passed by ref.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf dstVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType terr_ = visualize(ref dstVisualBuf, indent, separator);
            
            buffer = dstVisualBuf.getVisualBuf();
            
            return terr_;
        }

        /// <summary>
        /// With no nested members there is no label entry and no indent change; both fields are
        /// printed at the caller's indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {       
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;

            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]","{0:d}", iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }
            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]","{0:d}", bSucc);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }

            return terr_;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType terr_ = getSizeInfo(srcBuf, ref sizeInfo);

            return terr_;
        }

        /// <summary>
        /// Returns the same fixed code as the request classes and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// bSucc is a byte, not a bool, so any value from 0 to 255 comes back unchanged after pack
        /// followed by unpack.
        /// </summary>
        public Int32 iResult;		/* 镶嵌结果 */
        public byte bSucc;		/* 是否镶嵌成功 */
      
    }
    /// <summary>
    /// Request message with one nested ItemPos and two primitives. It has no stone position and no
    /// stone ID, so its bytes are shorter than the inlay request's and the two layouts cannot be
    /// read as each other.
    /// </summary>
    public class CSReqRemoveStone : IPackable, IUnpackable, tsf4g_csharp_interface
    {
      /// <summary>
      /// Only stEquipPos needs allocating; every serialization and visualize method uses it without
      /// a null check.
      /// </summary>
      public CSReqRemoveStone()
      {
        stEquipPos = new ItemPos();
      }
      public static readonly UInt32 BASEVERSION = 1;
      public static readonly UInt32 CURRVERSION = 1;
      public TdrError.ErrorType construct()
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        return terr_;
      }

      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
  
        TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terr_ = pack(ref writeBuf,cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR == terr_)
        {      
          buffer = writeBuf.getBeginPtr();
          usedSize = writeBuf.getUsedSize();
        }

        return terr_;
      }

      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Encoding order is stEquipPos, bHoleNo, ullEquipGID; unlike the inlay request, bHoleNo
        // directly follows the single position.
        terr_ = stEquipPos.pack(ref destBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = destBuf.writeUInt8(bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = destBuf.writeUInt64(ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
  
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr_ = unpack(ref readBuf,cutVer);
        
        usedSize = readBuf.getUsedSize();
        
        return terr_;
      }

      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Reads back the three fields in pack order; a failure inside ItemPos.unpack returns
        // before bHoleNo and ullEquipGID are touched.
        terr_ = stEquipPos.unpack(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt8(ref bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
       
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr_ = load(ref readBuf,cutVer);
        
        usedSize = readBuf.getUsedSize();

        return terr_;
      }

      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
      {
        srcBuf.disableEndian();

        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
        
        if(0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // ItemPos.load receives the same by-ref reader on which disableEndian has just been
        // called.
        terr_ = stEquipPos.load(ref srcBuf, cutVer);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt8(ref bHoleNo);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        terr_ = srcBuf.readUInt64(ref ullEquipGID);
        
        if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        
        return terr_;
      }

      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
        TdrVisualBuf dstVisualBuf = new TdrVisualBuf();

        TdrError.ErrorType terr_ = visualize(ref dstVisualBuf, indent, separator);
        
        buffer = dstVisualBuf.getVisualBuf();
        
        return terr_;
      }

      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {       
        TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;

        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]",true);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }

        // Same indent rule as the inlay request: indent 0 prints the nested position at 1, and a
        // negative indent is reused as is.
        if(0 > indent)
        {
          terr_ = stEquipPos.visualize(ref destBuf, indent, separator);
        }
        else
        {
          terr_ = stEquipPos.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
          return terr_;
        }
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHoleNo]","{0:d}", bHoleNo);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
            return terr_;
        }
        terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEquipGID]","{0:d}", ullEquipGID);

        if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
        {
            return terr_;
        }

        return terr_;
      }

      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
      {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType terr_ = getSizeInfo(srcBuf, ref sizeInfo);

        return terr_;
      }

      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
      {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

        /// <summary>
        /// These three fields are the whole payload; removing or adding one means editing pack,
        /// unpack, load and visualize together to keep the byte order consistent.
        /// </summary>
        public ItemPos stEquipPos;      /* 装备包裹位置 */
        public byte bHoleNo;		/* 孔号 */
        public UInt64 ullEquipGID;	/* 装备全局ID */
      
    }
    /// <summary>
    /// Response with the same layout as CSResInlaidStone, an Int32 followed by a byte, so the bytes
    /// alone do not tell the two apart; the caller must know which message it expects.
    /// </summary>
    public class CSResRemoveStone : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
          TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
          
          return terr_;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr_ = pack(ref writeBuf,cutVer);
            
            if(TdrError.ErrorType.TDR_NO_ERROR == terr_)
            {      
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }

            return terr_;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Written in the order iResult then bSucc; unpack and load read them back in that
            // order.
            terr_ = destBuf.writeInt32(iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = destBuf.writeUInt8(bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = unpack(ref readBuf,cutVer);
            
            usedSize = readBuf.getUsedSize();
            
            return terr_;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reading stops at the first failing field, so a failed Int32 read leaves bSucc
            // untouched.
            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr_ = load(ref readBuf,cutVer);
            
            usedSize = readBuf.getUsedSize();

            return terr_;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terr_ = srcBuf.readInt32(ref iResult);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }

            terr_ = srcBuf.readUInt8(ref bSucc);
            
            if(TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
              return terr_;
            }
            
            return terr_;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf dstVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType terr_ = visualize(ref dstVisualBuf, indent, separator);
            
            buffer = dstVisualBuf.getVisualBuf();
            
            return terr_;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {       
            TdrError.ErrorType terr_ = TdrError.ErrorType.TDR_NO_ERROR;

            // Output is two printVariable entries at the caller's indent; an error from the first
            // skips the second.
            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]","{0:d}", iResult);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }
            terr_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]","{0:d}", bSucc);

            if (TdrError.ErrorType.TDR_NO_ERROR != terr_)
            {
                return terr_;
            }

            return terr_;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType terr_ = getSizeInfo(srcBuf, ref sizeInfo);

            return terr_;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// A new instance holds 0 in both fields until unpack or load fills them, since neither a
        /// constructor nor construct() sets them.
        /// </summary>
        public Int32 iResult;		/* 卸下结果 */
        public byte bSucc;		/* 是否卸下成功 */
      
    }
}
