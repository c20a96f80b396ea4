/*
 * Places one story dialogue line. Initialize stores the ID, sets the text, moves the item to the
 * given local x and y while keeping its z, and shows the named chat emoji.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class StoryEmojiTextItem : MonoBehaviour
    {
        /// <summary>
        /// 对话ID
        /// </summary>
        public int m_id = 0;
        /// <summary>
        /// 表情贴图
        /// </summary>
        public Image m_emojiImage;
        /// <summary>
        /// 对话文字
        /// </summary>
        public Text m_text;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="strEmoji"></param>
        /// <param name="strText"></param>
        /// <param name="xPos"></param>
        /// <param name="yPos"></param>
        public void Initialize(string strEmoji, string strText, float xPos, float yPos, int emojiTextID)
        {
            //保存属性
            m_id = emojiTextID;
            //改变文字
            m_text.text = strText;

            //设置文字贴图的坐标
            var z = this.transform.localPosition.z;
            transform.localPosition = new Vector3(xPos, yPos, z);

            //设置文字贴图
            Sprite sprite = null;
            IChatSys chatsys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (chatsys != null)
            {
                // Only frame 0 of the emoji sequence is shown. If the chat system, the emoji entry
                // or its frame list is missing or empty, the image sprite is set to null.
                ChatEmojiInfo info = chatsys.GetChatEmojiInfo(strEmoji);
                if (info != null && info.lstEmojiSequence != null && info.lstEmojiSequence.Count > 0)
                {
                    sprite = info.lstEmojiSequence[0];
                }
            }
            m_emojiImage.sprite = sprite;
        }

        void OnDestroy()
        {
            m_emojiImage = null;
            m_text = null;
        }
    }
}
