/*
 * Defines three title-activation constants: view 1, attribute 2, both 3.
 */
using tsf4g_tdr_csharp;

namespace net
{
public class MACROS_TITLE_CS_PROTO
{
	public const int ENM_ACTIVATE_TITLE_VIEW = 1;

	public const int ENM_ACTIVATE_TITLE_ATTR = 2;

	public const int ENM_ACTIVATE_TITLE_BOTH = 3;

}
}
