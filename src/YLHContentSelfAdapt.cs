/***************************************************************
横向内容物自适应，按钮滚动容器
****************************************************************/
using UnityEngine;

/// <summary>
/// Horizontal variant: sets the axis flag in BeforeAwake so Awake configures the horizontal layout.
/// </summary>
public class YLHContentSelfAdapt : YLContentSelfAdaptBase
{
    protected override void BeforeAwake()
    {
        SetHorizContent(true);
    }
}
