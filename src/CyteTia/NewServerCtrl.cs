/*
 * Panel for the new-server activity. It hides every reward slot, then walks
 * BackFlowSys.NewServerActInfos in order and fills the slot at each position with that entry's
 * item icon and count. The jump button opens the URL stored on BackFlowSys.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class NewServerCtrl : BackFlowActCtrl
    {
        public GameObject[] RewardObjs;
        public Text tipText;

        public override void OnDestroy()
        {
            tipText = null;

            base.OnDestroy();
        }

        public override void UpdateBackFlowUI()
        {
            for (int i = 0; i < RewardObjs.Length; i++)
            {
                if (RewardObjs[i] != null)
                {
                    RewardObjs[i].SetActive(false);
                }
            }

            // The position advances for every entry, including skipped ones, so entry n always
            // maps to RewardObjs[n]; for example, an entry with ItemNo 0 at position 1 leaves slot
            // 1 hidden.
            int index = 0;
            foreach (System.Collections.Generic.KeyValuePair<int, C_BackFlowNewServerConf> kv in sysBackFlow.NewServerActInfos)
            {
                if (index < RewardObjs.Length && 
                    RewardObjs[index] != null &&
                    kv.Value.ItemNo > 0)
                {
                    // Looks up a child named icon; the slot is shown only when that child carries
                    // an IconBox.
                    GameObject iconObj = RewardObjs[index].transform.FindChild("icon").gameObject;
                    IconBox icon = iconObj.GetComponent<IconBox>();
                    if (icon != null)
                    {
                        Debug.Error("RewardIcon not null");

                        GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)kv.Value.ItemNo);
                        props.Count = kv.Value.ItemCnt;
                        icon.SetProps(props, 7);

                        RewardObjs[index].SetActive(true);
                    }
                }

                index += 1;
            }

            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                tipText.text = textMgr.GetGameText((ENMGameTextID)ENMGameTextID.TEXTID_TIP_NEW_SERVER);
            }
        }

        public void OnJumpBtn()
        {
            // Only a non-empty URL is opened; with a null or empty URL the button does nothing.
            if (sysBackFlow.newServerUrl != null && sysBackFlow.newServerUrl != string.Empty)
            {
                SysUtl.OpenUrl(sysBackFlow.newServerUrl, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
            }
        }
    }
}
