/*
 * A plain record of three numbers: iBingshuNo, iBingshuChapterNo and iBingshuStepNo.
 */
namespace CyteTia
{
	public class WarBookItem
	{
		public int iBingshuNo;
		public short iBingshuChapterNo;
		public short iBingshuStepNo;
	}
}
