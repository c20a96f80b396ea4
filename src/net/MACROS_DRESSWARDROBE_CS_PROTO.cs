/*
 * Integer constants for dress wardrobe page sizes and two operation codes; no logic.
 */
namespace net
{

  public class MACROS_DRESSWARDROBE_CS_PROTO
  {
    public const int		VIR_DRESS_INFO_NUM_PER_PAGE = 	50;
    public const int		DRESS_ITEM_NUM_PER_PAGE = 	20;
    public const int		USED_DRESS_ITEM_NUM_PER_PAGE = 	4;
    public const int		ENM_DRESS_ITEM_BUY = 	0;
    public const int		ENM_LVLUP_DRESS_ITEM = 	1;
  }
}
