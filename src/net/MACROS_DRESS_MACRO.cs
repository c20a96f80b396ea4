/*
 * Integer constants: five dress quality codes numbered 0 to 4, and a type count of 5.
 */
namespace net
{

  public class MACROS_DRESS_MACRO
  {
    public const int		ENM_DRESS_QUALITY_OTHER = 	0;
    public const int		ENM_DRESS_QUALITY_FEIFAN = 	1;
    public const int		ENM_DRESS_QUALITY_JUESHI = 	2;
    public const int		ENM_DRESS_QUALITY_ZHENXI = 	3;
    public const int		ENM_DRESS_QUALITY_GUANYUAN = 	4;
    public const int		MAX_DRESS_TYPE_NUM = 	5;
  }
}
