/*
 * Shows the dungeon-finish panel with the elapsed time and one reward item, and leaves the dungeon
 * when its button is pressed. ShowResult stores the values in static fields and asks the UI system
 * to load the panel, and the panel's Start reads those statics. The button closes the panel and
 * then leaves the dungeon.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

namespace CyteTia
{
    public class FakeDungeonFinish : MonoBehaviour
    {

        public Text time;
        public IconBox item1;

        /// <summary>
        /// Static so that ShowResult can pass values to the panel instance that the UI system
        /// creates later.
        /// </summary>
        static float m_passtime;
        static int itemid1;

        void OnDestroy()
        {
            time = null;
            item1 = null;
        }

        /// <summary>
        /// Stores the elapsed time and item id for Start to read, and requests the panel load.
        /// </summary>
        public static void ShowResult(float passtime,int itemid)
        {
            m_passtime = passtime;
            IUISys uisys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as UISys;
            if (uisys != null)
            {

                uisys.ReqLoadUI(UIID.UIID_FakeDungeonFinishUI,
                _OnFakeDungeonFinishUILoaded,
                uiLayer: UILayer.UILayer_Illegal);

            }

            itemid1 = itemid;
        }
        private static void _OnFakeDungeonFinishUILoaded(object obj, GameObject go)
        {

        }

        void Start()
        {
            // Splits the seconds into whole minutes and the remainder, for example 125.7 gives 2
            // minutes and 5 seconds.
            int minute = (int)(m_passtime / 60);
            int second = (int)(m_passtime % 60);
            IGamePropsSys pGamePropSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);

            if (pGamePropSys != null)
            {
                GameProps props1 = pGamePropSys.BuildGameProps((uint)itemid1);
                item1.SetProps(props1, 67);
                item1.gameObject.SetActive(true);
                item1.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
            }


            time.text = "時間：" + minute + "分" + second + "秒";
        }

        /// <summary>
        /// Closes the panel before leaving the dungeon.
        /// </summary>
        public void OnClickBtn()
        {
            IUISys uisys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as UISys;
            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_FakeDungeonFinishUI);
            }

            IDungeonManager dungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                dungeonManager.LeaveDungeon();
            }
        }
    }
}
