/*
 * Passes false to SetHorizContent when the base adapter runs BeforeAwake.
 */
using UnityEngine;

public class YLVContentSelfAdapt : YLContentSelfAdaptBase
{
    protected override void BeforeAwake()
    {
        SetHorizContent(false);
    }
}
