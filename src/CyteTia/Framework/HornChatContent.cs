using UnityEngine;

namespace CyteTia.Framework
{
    /// <summary>
    /// The horn message strip of the chat bar.
    /// </summary>
    public class HornChatContent : MonoBehaviour
    {
    }
}
