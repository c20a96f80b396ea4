/*
 * A plain record holding one member's uid, job and gender byte.
 */
namespace CyteTia
{
	public class JieYiTeamInfo
	{
		public ulong uid;
		public int iJob;
		public byte bGender;
	}
}
