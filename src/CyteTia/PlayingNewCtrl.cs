/*
 * Panel for the new-gameplay showcase activity. UpdateBackFlowUI walks
 * BackFlowSys.PlayingNewActInfos in order; for each position it loads a picture into that image,
 * shows that jump button and stores the entry's URL in jumpUrls. The click handlers wired in Awake
 * pass each button's index to OnClickJump, which opens the stored URL. Each picture is taken from
 * a prefab: the Image sprite and material are copied onto the panel image, then the prefab
 * instance is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class PlayingNewCtrl : BackFlowActCtrl
    {
        public Image[] PlayingNewImgs;
        public Button[] JumpBtns;
        public Text tipText;
        /// <summary>
        /// Shares its index with JumpBtns; it is rebuilt on each refresh with one slot per activity
        /// entry.
        /// </summary>
        string[] jumpUrls;

        public override void OnDestroy()
        {
            tipText = null;

            base.OnDestroy();
        }

        public override void Awake()
        {
            base.Awake();
            for (int i = 0; i < JumpBtns.Length; i++)
            {
                if (JumpBtns[i] != null)
                {
                    int index = i;
                    // Clears any existing listeners so each button runs only the handler added
                    // next.
                    JumpBtns[index].onClick.RemoveAllListeners();
                    JumpBtns[index].onClick.AddListener(() =>
                    {
                        this.OnClickJump(JumpBtns[index].gameObject, index);
                    });
                }
            }
        }

        public override void UpdateBackFlowUI()
        {
            // Allocated before the sprite manager check; on that early return every slot stays
            // null, and OnClickJump ignores null URLs.
            jumpUrls = new string[sysBackFlow.PlayingNewActInfos.Count];
            ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (spriteMgr == null)
            {
                return;
            }

            int index = 0;
            foreach (System.Collections.Generic.KeyValuePair<int, PlayingNewDetailInfo> kv in sysBackFlow.PlayingNewActInfos)
            {
                if (index < PlayingNewImgs.Length && PlayingNewImgs[index] != null)
                    {
                        // Loads a picture only when both names are non-empty, but shows the image
                        // either way.
                        if (kv.Value.szPicSetName != string.Empty && kv.Value.szPicName != string.Empty)
                        {
                            LoadPlayingImageBy(index, kv.Value.szPicSetName, kv.Value.szPicName);
                        }
                        
                        PlayingNewImgs[index].gameObject.SetActive(true);
                    }

                if (index < JumpBtns.Length && JumpBtns[index] != null)
                {
                    JumpBtns[index].gameObject.SetActive(true);
                }

                // Every entry gets a URL slot, because the array length equals the entry count,
                // even when no image or button exists for that position.
                jumpUrls[index] = kv.Value.szUrl;

                index += 1;
            }

            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                tipText.text = textMgr.GetGameText((ENMGameTextID)ENMGameTextID.TEXTID_TIP_PLAYING_NEW);
            }
        }

        void LoadPlayingImageBy(int index, string picSetName, string picName)
        {
            // Example: set name Event and picture name Banner give
            // Resources/UI/Prefabs/BackFlow/Event/Banner.
            string resPath = "Resources/UI/Prefabs/BackFlow/" + picSetName + "/" + picName;

            GameObject prefab = null;

            IResourceManager resourceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            // prefab is read right after LoadResource returns, so the picture is applied only if
            // the callback has run by then.
            resourceMgr.LoadResource(resPath, typeof(GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) =>
            {
                if (resource != null)
                {
                    prefab = Instantiate(resource) as GameObject;
                }
            }, null, true, false);

            if (prefab != null)
            {
                Image resourceImg = prefab.GetComponent<Image>();
                if (resourceImg != null)
                {
                    if (PlayingNewImgs[index] != null)
                    {
                        PlayingNewImgs[index].sprite = resourceImg.sprite;
                        PlayingNewImgs[index].material = resourceImg.material;
                    }
                }

                // The instance is needed only to read its Image, so it is destroyed once the
                // sprite and material have been copied.
                Destroy(prefab);
            }
        }

        public void OnClickJump(GameObject btn, int index)
        {
            // A click on an index past the URL count, or on a URL that is null or empty, does
            // nothing.
            if(index < jumpUrls.Length && jumpUrls[index] != null && jumpUrls[index] != string.Empty)
            {
                SysUtl.OpenUrl(jumpUrls[index], false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
            }
        }
    }
}
