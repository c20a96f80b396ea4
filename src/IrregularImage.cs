/*
 * Limits UI raycast hits on an Image to the polygon of a PolygonCollider2D on the same object, so
 * clicks outside the polygon go through. Awake caches both components, and if either is missing no
 * point counts as a hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class IrregularImage : Image
{
    PolygonCollider2D imageCollider;
    RectTransform rectT;

    protected override void Awake()
    {
        imageCollider = GetComponent<PolygonCollider2D>();
        rectT = GetComponent<RectTransform>();
    }

    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        if (rectT == null || imageCollider == null)
        {
            return false;
        }

        Vector2 localPos;
        // Turns the screen point into the rect's local space before it is compared with the
        // collider points.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectT, screenPoint, eventCamera, out localPos);

        return ContainsPoint(imageCollider.points, localPos);
    }

    /// <summary>
    /// Even-odd test that counts edges spanning p.y with p left of the edge at that height; an odd
    /// count means inside. Example: for the square (0,0),(1,0),(1,1),(0,1), p (0.5,0.5) is left
    /// only of the right edge, so the count is 1.
    /// </summary>
    bool ContainsPoint(Vector2[] poly, Vector2 p)
    {
        int counter = 0;
        int j = 0;
        for (int i = 0; i < poly.Length; i++)
        {
            j = (i + 1) % poly.Length;
            if (p.y > poly[i].y && p.y > poly[j].y ||
               p.y < poly[i].y && p.y < poly[j].y)
            {
                continue;
            }

            if (p.x < (poly[j].x - poly[i].x) / (poly[j].y - poly[i].y) * (p.y - poly[i].y) + poly[i].x)
            {
                counter++;
            }
        }
        return counter % 2 == 1;
    }
}
