using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// One voice message in a chat list: the speaker, the length in seconds and the recognised
    /// text of the recording.
    /// </summary>
    public class ChatVoipContent : MonoBehaviour
    {
        public ChatContentInfo kInfo;
        public Text m_textSpeaker;
        public Text m_textSeconds;
        public Text m_textVoice;

        public void UpdateVoipContent(EnmChatChannelType eChannelType)
        {
            if (kInfo == null)
            {
                return;
            }
            if (m_textSpeaker != null)
            {
                m_textSpeaker.text = kInfo.SpeakerRoleName;
            }
            if (m_textSeconds != null)
            {
                m_textSeconds.text = kInfo.FileSec + "\"";
            }
            if (m_textVoice != null)
            {
                m_textVoice.text = kInfo.VoiceFileText;
            }
        }
    }
}
