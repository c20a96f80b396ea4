/*
 * Describes a response of up to 50 detail entries, each a text code plus up to 10 TextNode items,
 * and serializes it through the Tdr buffer types. CSResGetCountrySilverDetails writes its count,
 * then has each used CountrySilverDetailText pack, unpack, load or visualize itself on the same
 * buffer. Each entry does the same for its TextNode items, so calls recurse two levels deep. pack
 * and unpack move only the counted entries, while load always walks the full arrays of 50 and 10.
 * Both constructors preallocate these arrays, so callers fill entries in place and set the counts.
 */
using System;
namespace net
{
public class CountrySilverDetailText:IPackable, IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// First field on the wire for each entry, written and read as a 32-bit integer.
	/// </summary>
	public int iTextCode;
	/// <summary>
	/// Number of astExtraInfo entries in use. It is stored as one unsigned byte, and pack, unpack
	/// and visualize accept at most 10.
	/// </summary>
	public byte bNodeNum;
	/// <summary>
	/// Only indexes below bNodeNum are packed, unpacked or printed; load touches all 10.
	/// </summary>
	public TextNode[] astExtraInfo;
	public CountrySilverDetailText()
	{
			// Ten TextNode objects are created up front, so the array is never null and every slot
			// is ready to be filled or loaded.
			astExtraInfo=new TextNode[10];
	for(int i=0;i<10;i++)astExtraInfo[i]=new TextNode();

	}
	public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet=pack(ref destBuf,cutVer);
		if(iRet==TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer=destBuf.getBeginPtr();
			usedSize=destBuf.getUsedSize();
		}
		return iRet;	
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=destBuf.writeInt32(iTextCode);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // The count byte is written first and only then checked against 10 and the array length.
        iRet=destBuf.writeUInt8(bNodeNum);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        if(10 < bNodeNum) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        // Refuses to pack when astExtraInfo has been replaced by an array shorter than bNodeNum.
        if(astExtraInfo.Length<bNodeNum) return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        
        // Only the first bNodeNum nodes are packed, in index order. For example, bNodeNum 3 writes
        // the code, the count byte and nodes 0 to 2.
        for(int i=0 ; i<bNodeNum ; ++i)
        {
			iRet=astExtraInfo[i].pack(ref destBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
		usedSize=srcBuf.getUsedSize();
		return iRet;        

    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iTextCode);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet=srcBuf.readUInt8(ref bNodeNum);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // A count above 10 from the stream is rejected after iTextCode and bNodeNum have already
        // been overwritten.
        if(10 < bNodeNum) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        // A shorter array is replaced by exactly bNodeNum fresh TextNode objects. An array that is
        // already long enough is reused, and entries past the count keep their old contents.
        if(astExtraInfo.Length<bNodeNum)
        {
	        astExtraInfo= new TextNode[bNodeNum];
			for(int i=0;i<bNodeNum;i++)astExtraInfo[i]=new TextNode();
        }
        for(int i=0 ; i<bNodeNum ; ++i)
        {
			iRet=astExtraInfo[i].unpack(ref srcBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
		usedSize=srcBuf.getUsedSize();
		return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // load calls this on the reader before reading; unpack does not.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iTextCode);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        iRet=srcBuf.readUInt8(ref bNodeNum);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // load does not size by bNodeNum. It makes sure 10 entries exist and then loads all 10, so
        // the layout is fixed whatever the count says, and the count is not range-checked here.
        if(astExtraInfo.Length<10)
        {
	        astExtraInfo= new TextNode[10];
			for(int i=0;i<10;i++)astExtraInfo[i]=new TextNode();
        }
        for(int i=0 ; i < 10 ; ++i )
        {
			iRet=astExtraInfo[i].load(ref srcBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		TdrVisualBuf destBuf=new TdrVisualBuf();
		TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
                        buffer=destBuf.getVisualBuf();
		return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTextCode]","{0:d}",iTextCode);
		if(iRet!=TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bNodeNum]","{0:d}",bNodeNum);
		if(iRet!=TdrError.ErrorType.TDR_NO_ERROR) return iRet;

        // Printing stops with TDR_ERR_REFER_SURPASS_COUNT if the count exceeds 10, after the two
        // scalar fields are already printed.
        if(10 < bNodeNum) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        for(int i=0 ; i<bNodeNum ; ++i)
        {
            // Null slots are skipped silently rather than printed.
            if(astExtraInfo[i] == null)
            	continue ;
			// Writes an indexed [astExtraInfo] header for entry i before the node's own fields.
			iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astExtraInfo]",i,true);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

            // A negative indent is passed down unchanged; otherwise each node is printed one level
            // deeper than its header.
            if(0 > indent)
            iRet=astExtraInfo[i].visualize(ref destBuf,indent,separator);
            else
            iRet=astExtraInfo[i].visualize(ref destBuf,(indent + 1),separator);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
 		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // This type defines no size information, so the answer is always
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
public class CSResGetCountrySilverDetails:IPackable, IUnpackable,tsf4g_csharp_interface
{
	/// <summary>
	/// Signed count of astDetailText entries in use. pack, unpack and visualize reject negatives
	/// with TDR_ERR_MINUS_REFER_VALUE and values above 50 with TDR_ERR_REFER_SURPASS_COUNT.
	/// </summary>
	public int iDetailCnt;
	public CountrySilverDetailText[] astDetailText;
	public CSResGetCountrySilverDetails()
	{
			// Fifty entries are built here, each with its own 10 TextNode objects, so one response
			// allocates 500 TextNode instances up front.
			astDetailText=new CountrySilverDetailText[50];
	for(int i=0;i<50;i++)astDetailText[i]=new CountrySilverDetailText();

	}
	public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet=pack(ref destBuf,cutVer);
		if(iRet==TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer=destBuf.getBeginPtr();
			usedSize=destBuf.getUsedSize();
		}
		return iRet;	
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        // The count goes out before its range checks, so a rejected count is already in destBuf
        // when the error returns.
        iRet=destBuf.writeInt32(iDetailCnt);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        if(0 > iDetailCnt) return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        if(50 < iDetailCnt) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        // Refuses to pack when astDetailText has been replaced by an array shorter than
        // iDetailCnt.
        if(astDetailText.Length<iDetailCnt) return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        
        // Each counted entry packs itself into the same destBuf in index order. For example,
        // iDetailCnt 2 writes the count and then entries 0 and 1, each with its own node count and
        // nodes.
        for(int i=0 ; i<iDetailCnt ; ++i)
        {
			iRet=astDetailText[i].pack(ref destBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
		usedSize=srcBuf.getUsedSize();
		return iRet;        

    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iDetailCnt);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // Both range checks run after iDetailCnt has already been overwritten from the stream.
        if(0 > iDetailCnt) return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        if(50 < iDetailCnt) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        // A short array is swapped for exactly iDetailCnt new entries; otherwise the existing
        // array is reused, and entries past the count keep their old data.
        if(astDetailText.Length<iDetailCnt)
        {
	        astDetailText= new CountrySilverDetailText[iDetailCnt];
			for(int i=0;i<iDetailCnt;i++)astDetailText[i]=new CountrySilverDetailText();
        }
        for(int i=0 ; i<iDetailCnt ; ++i)
        {
			// Each entry reads from the same srcBuf, so entries must be read in the order pack
			// wrote them.
			iRet=astDetailText[i].unpack(ref srcBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
		usedSize=srcBuf.getUsedSize();
		return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Set on the reader before anything is read; this and the fixed-size reads below are what
        // separate load from unpack.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
        if((cutVer==0) || (CURRVERSION < cutVer))
		{
			cutVer=CURRVERSION;
		}
		if(BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        iRet=srcBuf.readInt32(ref iDetailCnt);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        // load ignores iDetailCnt for sizing and reads all 50 entries. Each of them in turn loads
        // all 10 of its nodes, giving a fixed layout of 50 × 10 node loads.
        if(astDetailText.Length<50)
        {
	        astDetailText= new CountrySilverDetailText[50];
			for(int i=0;i<50;i++)astDetailText[i]=new CountrySilverDetailText();
        }
        for(int i=0 ; i < 50 ; ++i )
        {
			iRet=astDetailText[i].load(ref srcBuf,cutVer);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		TdrVisualBuf destBuf=new TdrVisualBuf();
		TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
                        buffer=destBuf.getVisualBuf();
		return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
		iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDetailCnt]","{0:d}",iDetailCnt);
		if(iRet!=TdrError.ErrorType.TDR_NO_ERROR) return iRet;

        // A count outside 0 to 50 stops printing after iDetailCnt itself has been printed.
        if(0 > iDetailCnt) return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        if(50 < iDetailCnt) return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        for(int i=0 ; i<iDetailCnt ; ++i)
        {
            if(astDetailText[i] == null)
            	continue ;
			// Writes an indexed [astDetailText] header, then the entry's own fields follow.
			iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astDetailText]",i,true);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

            // A negative indent is passed through as is; otherwise entries print one level deeper,
            // and their nodes one level deeper again.
            if(0 > indent)
            iRet=astDetailText[i].visualize(ref destBuf,indent,separator);
            else
            iRet=astDetailText[i].visualize(ref destBuf,(indent + 1),separator);
        if(iRet!=TdrError.ErrorType.TDR_NO_ERROR)
            return iRet;

        }



		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
 		return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // No size information is defined for the response either, so this always returns
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
