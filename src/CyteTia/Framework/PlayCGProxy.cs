using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia.Framework
{
    /// <summary>
    /// The CG canvas: plays the CG on the full screen with its caption, then tells CGManager the
    /// CG has ended and removes the canvas.
    /// </summary>
    public class PlayCGProxy : MonoBehaviour
    {
        public Text m_Content;

        public void Init(string cgName, string content, float delay)
        {
            if (m_Content != null)
            {
                m_Content.text = content ?? string.Empty;
            }
            StartCoroutine(Play(cgName, delay));
        }

        IEnumerator Play(string cgName, float delay)
        {
            if (delay > 0f)
            {
                yield return new WaitForSeconds(delay);
            }
            Handheld.PlayFullScreenMovie(cgName, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
            yield return null;
            CGManager.GetInstance().OnCGEnd(cgName);
            Destroy(gameObject);
        }
    }
}
