using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// Where-to-get screen (UIID_AchieveChannel): the item's name and one button per channel of
    /// its achieve row; a button runs the channel's action and closes the screen.
    /// </summary>
    public class AchieveChannelUI : MonoBehaviour
    {
        public Text m_ItemName;
        public Button m_ChannelTemplate;
        public Transform m_ChannelRoot;

        /// <summary>
        /// Channel values are 1-based rows of the channel table; 0 is no channel.
        /// </summary>
        public void Init(ShowAchieveChannelPara para)
        {
            IAchieveChannelSys sys = GameKernel.Get<IAchieveChannelSys>(EServiceType.AchieveChannelSys);
            if (para == null || para.clientAchieve == null || sys == null)
            {
                return;
            }
            ClientAchieve achieve = para.clientAchieve;
            if (m_ItemName != null && sys.clientAchievesStringTable != null)
            {
                m_ItemName.text = sys.clientAchievesStringTable.GetStringByID(achieve.achieveName);
            }
            if (m_ChannelTemplate == null || para.mergedChannels == null)
            {
                return;
            }
            // The template stays hidden and only serves as the source of clones; each clone is
            // activated separately.
            m_ChannelTemplate.gameObject.SetActive(false);
            for (int i = 0; i < para.mergedChannels.Length; i++)
            {
                // The value 3 reads channel row index 2. A value of 0 or below, or a row that is
                // not found, gives no button.
                ClientAchieveChannel channel = para.mergedChannels[i] > 0 ? sys.GetClientAchieveChannel(para.mergedChannels[i] - 1) : null;
                if (channel == null)
                {
                    continue;
                }
                Button button = Instantiate(m_ChannelTemplate) as Button;
                // Passing false keeps the template's local layout under the new parent. Without a
                // channel root, clones go under the template's own parent.
                button.transform.SetParent(m_ChannelRoot != null ? m_ChannelRoot : m_ChannelTemplate.transform.parent, false);
                button.gameObject.SetActive(true);
                Text label = button.GetComponentInChildren<Text>();
                if (label != null && sys.clientAchieveChannelsStringTable != null)
                {
                    label.text = sys.clientAchieveChannelsStringTable.GetStringByID(channel.channelName);
                }
                button.onClick.AddListener(() =>
                {
                    sys.CallAchieveChannelAction(channel.channelType, channel.typeId, achieve.achieveId, achieve.buyGoodsId, achieve);
                    Close();
                });
            }
        }

        public void Close()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // Destroys the whole screen by its UI id, not just this button list.
                uiSys.DestroyUI(UIID.UIID_AchieveChannel);
            }
        }
    }
}
