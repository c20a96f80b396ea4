/*
 * Shows one item slot of an exchange row, either a material that is consumed (Source) or a reward
 * that is received (Dest). UpdateExchangeItem stores the config and type, fills the icon and shows
 * a plus or equals sign. SetOwnTxt prints owned/required for material slots. UpdateExchangeItemNum
 * later refreshes that count, but only for slots of the type it is given.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TjbdExgItem : MonoBehaviour
    {
        public enum ExgType
        {
            Source = 1,
            Dest = 2,
        }
        public IconBox itemIcon;
        public GameObject plusIcon;
        public GameObject equalIcon;
        public Text ownTxt;

        uint ItemID;
        ExgType type;
        TjbdItemConf ItemInfo;
        private void OnDestroy()
        {
            itemIcon = null;
            plusIcon = null;
            equalIcon = null;
            ownTxt = null;
        }

        public void UpdateExchangeItemNum(ExgType exgType)
        {
            // Rows broadcast one type to many slots, and slots of the other type ignore the call.
            if (exgType != type)
            {
                return;
            }
            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null)
            {
                return;
            }
            SetOwnTxt();
        }

        public void UpdateExchangeItem(ExgType exgType, int index, TjbdItemConf itemConf)
        {
            // The config and type are stored first because SetOwnTxt and UpdateExchangeItemNum
            // read them later.
            ItemID = (uint)itemConf.iItemNo;
            ItemInfo = itemConf;
            type = exgType;
            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null)
            {
                return;
            }
            var oneItem = gamePropsSystem.BuildGameProps((uint)itemConf.iItemNo);

            oneItem.Count = itemConf.iItemNum;
            if (type == ExgType.Dest)
            {
                // Rewards show an unbound status plus the configured bind attribute, while
                // materials keep whatever BuildGameProps set.
                oneItem.SetBindStatus(0);
                oneItem.BindAttr = itemConf.bBindAttr;
            }
            itemIcon.SetProps(oneItem, (int)(IconMenu.IconMenu_Count | IconMenu.IconMenu_SystemNotice | IconMenu.IconMenu_ShowBox));

            SetOwnTxt();

            plusIcon.SetActive(false);
            equalIcon.SetActive(false);

            // Signs separate the slots: the first reward gets an equals sign and every later slot
            // of either type gets a plus, so three materials and two rewards read A + B + C = D +
            // E.
            if (type == ExgType.Dest && index == 0)
            {
                equalIcon.SetActive(true);
            }
            else if (index > 0)
            {
                plusIcon.SetActive(true);
            }
        }


        public void SetOwnTxt()
        {
            ownTxt.text = string.Empty;
            var fuliSys = CyteTia.Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
            if (fuliSys == null)
            {
                return;
            }

            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null)
            {
                return;
            }

            // Rewards leave the text empty; only materials show ownership.
            if (type == ExgType.Source)
            {
                int numOwn = gamePropsSystem.GetItemNum((uint)ItemInfo.iItemNo);
                // The builder is shared on FuliSys, so it is emptied before use and again after,
                // leaving it blank for the next caller. Owning 3 of a required 5 gives a green 3,
                // a slash, then 5.
                fuliSys.stringBuilder.Remove(0, fuliSys.stringBuilder.Length);
                fuliSys.stringBuilder.Append("<color=#12ff00ff>");
                fuliSys.stringBuilder.Append(numOwn.ToString());
                fuliSys.stringBuilder.Append("</color>");
                fuliSys.stringBuilder.Append("/");
                fuliSys.stringBuilder.Append(ItemInfo.iItemNum);
                ownTxt.text = fuliSys.stringBuilder.ToString();
                fuliSys.stringBuilder.Remove(0, fuliSys.stringBuilder.Length);
            }
        }
    }
}
