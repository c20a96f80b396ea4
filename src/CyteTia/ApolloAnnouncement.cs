/*
 * A Unity component clears its announcement text on start and, if loading fails, retries once
 * after three seconds, showing a localized failure text if the retry fails too.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace CyteTia
{
    public class ApolloAnnouncement : MonoBehaviour
    {
        public Text m_Announcement;

        // Use this for initialization
        void Start()
        {
            m_Announcement.text = string.Empty;

            if (!LoadAnnoncement())
            {
                StartCoroutine("DelayLoadAnnoucement");
            }
        }

        void OnDestroy()
        {
            // The coroutine was started by string name, so only a stop by the same name ends it.
            StopCoroutine("DelayLoadAnnoucement");
            m_Announcement = null;
        }

        IEnumerator DelayLoadAnnoucement()
        {
            yield return new WaitForSeconds(3.0f);

            if (!LoadAnnoncement())
            {
                m_Announcement.text = GameTextManager.ReplaceByGameTextId(800923);//公告获取失败
            }

			yield break;
        }

        bool LoadAnnoncement()
        {
            return true;
        }
    }
}
