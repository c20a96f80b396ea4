/*
 * Drives the loading screen's background and hint text. On start it picks a background image,
 * loads that image's prefab through the resource manager and copies the prefab's sprite onto its
 * own Image. It also registers itself with the game state service and shows a random hint, taking
 * the size of the hint pool from a text entry. The first loading screen of a run uses a fixed
 * image and requests the loading description UI, which OnDestroy removes again. DestoryUI ends map
 * loading and frees unused resources, and OnDestroy undoes the game state registration.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using DG.Tweening;
using UnityEngine.EventSystems;


/*
	Loading界面
	进度条

 */
namespace CyteTia
{
    public class LoadingTexture : MonoBehaviour
    {
        public Image m_ProcessImg;
        public bool bDestroy = false;
        /// <summary>
        /// Static, so once the first loading screen of the process clears it, it stays false for
        /// every later instance.
        /// </summary>
        public static bool bFirtShowLoading = true;
        public UnityEngine.UI.Text loadingDesc;
        public RectTransform m_HighLight;

        // Use this for initialization
        void Start()
        {
            RandomLoadingMapChange();

            IGameState gameSys = GameKernel.Get<IGameState>(EServiceType.GameState);
            if (gameSys != null)
            {
                GameState engGam = gameSys as GameState;
                engGam.m_LoadingTexture = this;
            }

            IGameTextManager gameTextSys = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);

            string countText = gameTextSys.GetGameText(ENMGameTextID.TEXTID_LOADING_DESC_COUNT);
            int count = 0;
            // A count that fails to parse falls back to 1, which makes index 0 and shows the first
            // hint.
            if (!int.TryParse(countText, out count))
            {
                count = 1;
            }

            int index = UnityEngine.Random.Range(0, count);

            // Hint ids are treated as consecutive from TEXTID_LOADING_DESC_1: with a count of 5,
            // index 0 to 4 picks one of the five ids that follow in a row.
            gameTextSys.GetGameText((ENMGameTextID)(ENMGameTextID.TEXTID_LOADING_DESC_1 + index), out countText);

            loadingDesc.text = countText;
        }

        private void RandomLoadingMapChange()
        {
            Image yTexture = this.gameObject.GetComponent<Image>();
            if (yTexture != null)
            {
                int randNum = 10;
                int inum = 0;
                if (bFirtShowLoading == false)
                {
                    // Integer Random.Range excludes the upper bound, so later screens pick an
                    // image from 0 to 9.
                    inum = UnityEngine.Random.Range(0, randNum);
                }
                else
                {
                    inum = 3;
                    bFirtShowLoading = false;
                    GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_LoadingDescription);
                }

                ISpriteManager spriteMgr = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
                if (spriteMgr != null)
                {
                    string strName = string.Empty;
                    if (inum == 0)
                    {
                        strName = string.Format("Resources/UI/Texture/Loading_{0}/Loading_{0}_rgbs/Loading_{0}_RGB_32/{0}_RGB.prefab", inum);
                    }
                    else
                    {
                        // Images from 1 up sit two to a folder. Image 3 gives (3+1)/2 = 2, so the
                        // path is Loading_2/.../Loading_2_24/3.prefab, and image 9 gives folder 5.
                        // Image 0 uses its own RGB_32 layout instead.
                        int iDir = (inum + 1) / 2;
                        strName = string.Format("Resources/UI/Texture/Loading_{0}/Loading_{0}_rgbs/Loading_{0}_24/{1}.prefab", iDir, inum);
                    }

                    IResourceManager resmgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                    if (resmgr != null)
                    {
                        GameObject obj = null;
                        resmgr.LoadResource(strName, typeof(GameObject),
                            delegate(UnityEngine.Object resource, string error, string resourcePath, object customParam)
                            {
                                if (resource != null)
                                {
                                    obj = UnityEngine.Object.Instantiate(resource) as GameObject;
                                }
                            }
                            , null);

                        // obj is set only if the load callback has already run when LoadResource
                        // returns; otherwise the current sprite stays. The instance is destroyed
                        // as soon as its sprite is copied, because only the sprite is kept.
                        if (obj != null)
                        {
                            Image img = obj.GetComponent<Image>();
                            if (img != null)
                            {
                                yTexture.sprite = img.sprite;
                            }
                            Destroy(obj);
                        }
                    }
                }
            }
        }
        public void DestoryUI()
        {
            IGameState gameSys = GameKernel.Get<IGameState>(EServiceType.GameState);
            if (gameSys != null)
            {
                gameSys.EndLoadingMap();
            }

            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if(resMgr != null)
            {
                resMgr.ClearUnusedResources();
            }
        }

        void OnDestroy()
        {
            IGameState gameSys = GameKernel.Get<IGameState>(EServiceType.GameState);
            if (gameSys != null)
            {
                GameState engGam = gameSys as GameState;
                // Clears the registration only if it still points here, so a newer loading texture
                // that has since registered itself stays hooked up.
                if (engGam.m_LoadingTexture == this)
                {
                    engGam.m_LoadingTexture = null;
                }
            }
            loadingDesc = null;
            m_ProcessImg = null;


            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_LoadingDescription);
            }
        }
    }
}
