/*
 * Fills an assistant head icon from AssistantSys config data. It sets a frame sprite and a level
 * background colour by quality, loads the portrait asynchronously, shows a star-level label and
 * toggles the team and MVP markers. InitAssistant does the synchronous part. The portrait arrives
 * later through OnSpriteResourceLoaded, which sets it only if the image reference still exists.
 */
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using net;
using CyteTia;

namespace CyteTia
{
    public class QunyingAssistantHead : MonoBehaviour
    {
        // UI
        public Image m_HeadFrame;
        public Image m_imgHead;
        public Image m_LevelBkg;
        public Text m_Level;
        public GameObject m_Team;
        public GameObject m_Mvp;

        void OnDestroy()
        {
            m_HeadFrame = null;
            m_imgHead = null;
            m_LevelBkg = null;
            m_Level = null;
            m_Team = null;
            m_Mvp = null;
        }

        /// <summary>
        /// Indexed directly by AssistantQuality: entry 0 is empty, and qualities 1 to 5 select a
        /// frame sprite name in the Common atlas.
        /// </summary>
        static string[] ms_strPropsColor = new string[] 
    {
        string.Empty,
        "ui_frame_white_RGB",
        "ui_frame_blue_RGB",
        "ui_frame_yellow_RGB",
        "ui_frame_green_RGB",
        "ui_frame_purple_RGB",
    };

        public void InitAssistant(int iAssistantID, int level, bool bTeam = false, bool bMvp = false)
        {
            AssistantBaseInfoConf AssistantConf = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConf(iAssistantID);

            // If the config is missing, the frame, background and portrait keep their previous
            // state, but the level, team and MVP parts below are still updated.
            if (AssistantConf != null)
            {
                m_LevelBkg.color = AssistantCard.GetCardBGColor((EnmAssistantQuality)(AssistantConf.AssistantQuality));

                string frame = QunyingAssistantHead.ms_strPropsColor[AssistantConf.AssistantQuality];
                Sprite sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, frame);
                m_HeadFrame.sprite = sprite;

                var icon = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(AssistantConf.IconName);
                // An empty icon name clears the portrait at once and no load is started.
                if (string.IsNullOrEmpty(icon))
                {
                    m_imgHead.sprite = null;
                }
                else
                {
                    string sIconPath = icon;

                    ISpriteManager iSpriteManager = CyteTia.Framework.GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                    if (iSpriteManager != null)
                    {
                        iSpriteManager.LoadSpriteAsync(sIconPath, OnSpriteResourceLoaded, null);
                    }
                }           
            }

            if (m_Level != null)
            {
                // Example: level 3 asks AssistantSys for the star count and shows it as a Chinese
                // numeral followed by 星. If the level is 0 or less, the label is hidden and its
                // old text is left unchanged.
                if (level > 0)
                {
                    int star = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantStarLev(iAssistantID, level);
                    m_Level.text = TextUtility.GetChineseNum(star) + "星";
                }

                m_Level.gameObject.SetActive(level > 0);
            }


            // These are Unity object checks, so a destroyed or unassigned marker is skipped.
            if (m_Team)
            {
                m_Team.SetActive(bTeam);
            }

            if (m_Mvp)
            {
                m_Mvp.SetActive(bMvp);
            }

        }

        void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            // On failure the error is logged and the portrait keeps whatever it showed before.
            if (sprite == null)
            {
                Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
                return;
            }
            if (m_imgHead != null)
            {
                m_imgHead.sprite = sprite;
            }
        }
    }
}
