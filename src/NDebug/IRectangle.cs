/*
 * Declares a get-and-set contract for a rectangle using Rect.
 */
using System.Timers;

namespace NDebug
{
    public interface IRectangle
    {
        void setRect(UnityEngine.Rect rect);
        UnityEngine.Rect rect();
    }
}
