using UnityEngine;

namespace CyteTia.Framework
{
    /// <summary>
    /// Extra size the guide's highlight frame gets around its target.
    /// </summary>
    public class HighLightPadding : MonoBehaviour
    {
        public Vector2 padding;
    }
}
