/*
 * Plays a list of dungeon story dialog entries in a panel that slides in, pages through text on a
 * timer, then slides out and closes itself. LoadStoryDialogUI asks the UI system for the panel and
 * passes the dialog ID on to OnStoryDialogUILoadOK, which calls Init. Init fetches the entries,
 * resets the entry and page indexes, and starts the slide-in. Each frame Update compares real time
 * with m_fCurPageEndShowTime and calls ShowNextPage, which advances a page, then an entry, and
 * closes after the last. RefreshStoryData fills the name, portrait and paged text for the current
 * entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using bralevan;
using pelnelix;
using DG.Tweening;

namespace CyteTia
{
    public class StoryDialog : MonoBehaviour
    {
        public Image m_HeadImage;
        public Text m_NameText;
        public Text m_DialogText;
        public GameObject m_RootObj;

        List<PWorldDialog> m_lstStoryData;
        /// <summary>
        /// Index into m_lstStoryData of the entry on screen.
        /// </summary>
        int m_curPlayingStoryIndex;
        /// <summary>
        /// Text of the current entry split into pages that fit m_DialogText; null until an entry's
        /// text is loaded.
        /// </summary>
        List<string> m_curPlayingStoryPageData;
        int m_curPlayingStoryPageIndex;

        static float m_fStayTime = 5f;
        /// <summary>
        /// The slide-in starts at x 1136, rests at 0, and the slide-out goes to -1136, all in the
        /// panel root's local space.
        /// </summary>
        static float m_fFadeInXPos = 1136;
        static float m_fFadeStayXPos = 0;
        static float m_fFadeOutXPos = -1136;

        const string defaultNpcPath = "Resources/UI/Prefabs/NPCPortrait/UI_NPC04.prefab";
        const string defaultName = "我";

        Vector3 m_FadeInPosVec = new Vector3(m_fFadeInXPos, 0, 0);

        /// <summary>
        /// Real-time deadline for the current page; zero or less means no page is timed and Update
        /// does nothing.
        /// </summary>
        float m_fCurPageEndShowTime = 0;

        void Update()
        {
            // Real time since startup is used, so the page timer runs regardless of
            // Time.timeScale.
            if (m_fCurPageEndShowTime > 0 && Time.realtimeSinceStartup > m_fCurPageEndShowTime)
            {
                ShowNextPage();
            }
        }


        void OnDestroy()
        {
            m_HeadImage = null;
            m_NameText = null;
            m_DialogText = null;
            m_RootObj = null;
        }

        public static void LoadStoryDialogUI(uint dialogIndex)
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // The dialog ID travels as the callback parameter and is cast back to uint in
                // OnStoryDialogUILoadOK.
                uiSys.ReqLoadUI(UIID.UIID_Storty_Dialog_UI, OnStoryDialogUILoadOK, dialogIndex);
            }
        }



        static void OnStoryDialogUILoadOK(object para, GameObject go)
        {
            StoryDialog storyDialog = go.GetComponent<StoryDialog>();
            if (storyDialog != null)
            {
                storyDialog.Init((uint)para);
            }
        }

        public void Init(uint dialogID)
        {
            IDungeonManager iDungeonManager = CyteTia.Framework.GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (iDungeonManager != null)
            {
                // Indexes are reset before the slide-in so RefreshStoryData starts at the first
                // page of the first entry.
                m_lstStoryData = iDungeonManager.GetStoryDialog(dialogID);
                m_curPlayingStoryIndex = 0;
                m_curPlayingStoryPageData = null;
                m_curPlayingStoryPageIndex = 0;
                if (m_HeadImage != null)
                {
                    // The portrait stays hidden until _OnNPCPortraitLoaded gives it a sprite.
                    m_HeadImage.gameObject.SetActive(false);
                }

                DoDialogFadeInAndFadeOut();

            }
        }

        public void CloseDlg()
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_Storty_Dialog_UI);
            }

            

        }

        public void ShowNextPage()
        {
            // More pages of the current entry take priority over the next entry. Example with two
            // entries where the first splits into three pages: successive timeouts show pages 1
            // and 2 of entry 0, then entry 1, then the slide-out starts.
            if (m_curPlayingStoryIndex + 1 < m_lstStoryData.Count || (m_curPlayingStoryPageData != null && m_curPlayingStoryPageIndex + 1 < m_curPlayingStoryPageData.Count))
            {
                if (m_curPlayingStoryPageData != null && m_curPlayingStoryPageIndex + 1 < m_curPlayingStoryPageData.Count)
                {
                    OnPrePageOver();

                }
                else
                {
                    OnPreStoryOver();
                }


                // Each page shown gets its own full stay time from now.
                m_fCurPageEndShowTime = Time.realtimeSinceStartup + m_fStayTime;

            }
            else
            {
                // After the last page of the last entry, the panel slides out over half a second
                // and the UI is destroyed when the slide finishes.
                Sequence sequence = DOTween.Sequence();

                Tweener fadeOutTween = m_RootObj.gameObject.transform.DOLocalMoveX(m_fFadeOutXPos, 0.5f);

                sequence.Append(fadeOutTween);
                
                sequence.AppendCallback(() => 
                    {
                        CloseDlg();
                     });

            }
        }

        void RefreshStoryData()
        {
            if (m_lstStoryData == null)
                return;
            IDungeonManager iDungeonManager = CyteTia.Framework.GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            INPCManager iNPCManager = CyteTia.Framework.GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (iDungeonManager == null || iNPCManager == null)
                return;
            // Past the final entry nothing is changed, so the previous name, portrait and text
            // stay on screen.
            if (m_curPlayingStoryIndex >= m_lstStoryData.Count)
                return;
            
            // Fallbacks, used when the entry's NPC has no property info or its resource info gives
            // no portrait.
            string personName = defaultName;
            string headIconPath = defaultNpcPath;

            ClientNpcPropertyInfo npcData = iNPCManager.GetNpcPropertyInfo((uint)m_lstStoryData[m_curPlayingStoryIndex].PWorldNPCID);
            if (npcData != null)
            {
                personName = iNPCManager.GetNpcPropertyString(npcData.RoleName);
                // The name is converted to vertical text before display.
                personName = TextUtility.ToVerticalText(personName);
                ClientNpcResInfo resData = iNPCManager.GetClientArtResInfo((uint)npcData.ResID);
                if (resData != null)
                {
                    string specifiedPortait = iNPCManager.GetNpcResourceString(resData.DialogPortrait);
                    if (!string.IsNullOrEmpty(specifiedPortait))
                    {
                        // The resource string has no extension, so .prefab is appended to form the
                        // load path.
                        headIconPath = specifiedPortait + ".prefab";
                    }
                }
            }

            if (m_NameText != null)
            {
                m_NameText.text = personName;
            }

            if (m_HeadImage != null)
            {
                // 载入头像
                IResourceManager iresourceMgr = CyteTia.Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                if (iresourceMgr != null)
                {
                    // The entry index and page 0 are recorded so that a late load can be discarded
                    // if the dialog has moved on.
                    HeadIconLoadedPara headIconLoadedPara = new HeadIconLoadedPara();
                    headIconLoadedPara.m_HeadImage = m_HeadImage;
                    headIconLoadedPara.m_StoryIndex = m_curPlayingStoryIndex;
                    headIconLoadedPara.m_DialogPageIndex = 0;
                    iresourceMgr.LoadResource(headIconPath, typeof(GameObject), _OnNPCPortraitLoaded, headIconLoadedPara);
                }


            }

            if (m_DialogText != null)
            {
                string dialogTxt = iDungeonManager.GetPWorldDialogStringByID(m_lstStoryData[m_curPlayingStoryIndex].szPWorldDialog);
                if (dialogTxt != null)
                {
                    FontsType fontType = ((IUISys)Framework.GameKernel.Get(EServiceType.UISys)).GetTextFontType(m_DialogText);

                    // The text is split to fit the label's current rect size, font size and font
                    // type. Only the first page is shown now; OnPrePageOver shows the later ones.
                    m_curPlayingStoryPageData = DialogUtl.GetPagingStringList(dialogTxt, m_DialogText.rectTransform.rect.width, m_DialogText.rectTransform.rect.height, m_DialogText.fontSize, fontType);
                    m_DialogText.text = m_curPlayingStoryPageData[0];
                }
            }
        }

        void OnPreStoryOver()
        {
            // The page index is reset before the entry changes, so the new entry starts on its
            // first page and its portrait request matches page 0.
            m_curPlayingStoryPageIndex = 0;
            m_curPlayingStoryIndex++;

            RefreshStoryData();
        }

        void OnPrePageOver()
        {
            m_curPlayingStoryPageIndex++;
            if (m_curPlayingStoryPageData != null && m_curPlayingStoryPageIndex < m_curPlayingStoryPageData.Count)
            {
                if (m_DialogText != null)
                    m_DialogText.text = m_curPlayingStoryPageData[m_curPlayingStoryPageIndex];
            }
        }
        void DoDialogFadeInAndFadeOut()
        {
            // The panel is placed off to the right before it slides to its resting x over half a
            // second.
            m_RootObj.gameObject.transform.localPosition = m_FadeInPosVec;
            RefreshStoryData();

            Sequence sequence = DOTween.Sequence();

            Tweener fadeInTween = m_RootObj.gameObject.transform.DOLocalMoveX(m_fFadeStayXPos, 0.5f);
             
            sequence.Append(fadeInTween);
            sequence.AppendInterval(m_fStayTime);

            // The first page's timer starts together with the slide-in, so the half-second slide
            // counts toward its five seconds.
            m_fCurPageEndShowTime = Time.realtimeSinceStartup + m_fStayTime;
        }

        void _OnNPCPortraitLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            GameObject go = null;
            if (error == null)
            {
                go = resource as GameObject;
            }

            if (go == null)
                return;

            HeadIconLoadedPara headIconLoadedPara = customParam as HeadIconLoadedPara;

            // 如果换了下一条剧情或者还在翻页中
            if (m_curPlayingStoryIndex != headIconLoadedPara.m_StoryIndex
                || m_curPlayingStoryPageIndex != headIconLoadedPara.m_DialogPageIndex)
            {
                // Reached when the dialog has moved to another entry, or past page 0, since the
                // request was made. The stale portrait is dropped so it cannot replace a newer
                // one.
                return;
            }

            Image resultImage = go.GetComponent<Image>();
            if (resultImage == null)
            {
                Debug.Error("找不到指定 資源 的頭像資源。");
                return;
            }
            // Both sprite and material are copied from the loaded prefab's Image before the
            // portrait is shown.
            m_HeadImage.sprite = resultImage.sprite;
            m_HeadImage.material = resultImage.material;
            m_HeadImage.gameObject.SetActive(true);
        }

        /// <summary>
        /// Holds the state at request time, which _OnNPCPortraitLoaded compares with the current
        /// entry and page.
        /// </summary>
        public class HeadIconLoadedPara
        {
            public Image m_HeadImage;
            public int m_StoryIndex;
            public int m_DialogPageIndex;
        }
    }
}//class StoryDialog
