/*
 * Slides a floating label's rectangle with a coroutine: FadeIn moves it from its current position
 * to the origin, FadeOut moves it down by its own height, each over about fadeTime seconds. Calls
 * during a slide are ignored until it ends and clears both flags. ZoomIn and ZoomOut do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace NDebug
{
/// <summary>
/// 飘字的内容
/// </summary>
public class LabelContent
{
    public string content;
    public Color color;
    public LabelContent(string content, Color color)
    {
        this.content = content;
        this.color = color;
    }
}

/// <summary>
/// 通知UI飘字的变化（淡入、淡出、翻滚）
/// </summary>
public class Translation : MonoBehaviour
{
    public float fadeTime = 0.5f; //淡入淡出时间.
    public float zoomTime = 1.0f;  //翻滚时间
    
    private bool _isFadingIn =false;
    private bool _isFadingOut =false;

    public void FadeIn(IRectangle rectangle)
    {
        if (!_isFadingIn && !_isFadingOut)
        {
            _isFadingIn = true;
            _isFadingOut = false;
            StopCoroutine("fadeInOut");
            StartCoroutine(fadeInOut(rectangle, rectangle.rect().position, Vector2.zero));
        }
    }

    public void FadeOut(IRectangle rectangle)
    {
        if (!_isFadingOut && !_isFadingIn)
        {
            _isFadingOut = true;
            _isFadingIn = false;
            StopCoroutine("fadeInOut");
            StartCoroutine(fadeInOut(rectangle, rectangle.rect().position , rectangle.rect().position + new Vector2(0, -(rectangle.rect().height))));
        }
    }

    public void ZoomIn(IRectangle rectangle)
    {
        
    }

    public void ZoomOut(IRectangle rectangle)
    {
        
    }

    private IEnumerator fadeInOut(IRectangle rectangle, Vector2 from, Vector2 to)
    {
        Rect rect = rectangle.rect();
        rect.position = from;
        // Speed is the whole offset over fadeTime: from (0,-100) to (0,0) with fadeTime 0.5 gives
        // (0,200) per second.
        Vector2 speed = (to - from) / fadeTime;
        while (rectangle.rect().position != to)
        {
            Vector2 moveDir = speed * Time.deltaTime;
			// A step no longer pointing toward the target means it was reached or passed, so the
			// rect snaps there. An overshooting move is shown for one frame before this snap.
			if (Vector2.Dot(moveDir, (to - rect.position)) <= 0)
            {
                rect.position = to;
                rectangle.setRect(rect);
                break;
            }
            rect.position += moveDir;
            // Rect is a struct, so the changed copy must be written back through setRect.
            rectangle.setRect(rect);
            yield return null;
        }
        _isFadingIn = false;
        _isFadingOut = false;
        yield return null;
    }

}
}
