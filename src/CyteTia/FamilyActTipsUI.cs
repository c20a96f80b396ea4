/*
 * Shows an activity description in ActDescText, either looked up in the family system's string
 * table by activity ID or passed in directly as text, and closes the tips panel through the UI
 * system by its UI ID.
 */
using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using net;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class FamilyActTipsUI : MonoBehaviour
    {

        [SerializeField]
        private Text ActDescText = null;

        public FamilyActTipsUI()
        {
        }

        void OnDestroy()
        {
            ActDescText = null;
        }

        public void SetTips(enmFamilyActID type)
        {
            IFamilySys sys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            // szActDesc is an ID into the string table, not the text itself. If the config or the
            // table is missing, the current text is left unchanged.
            FamilyActUIConf actConf = sys.GetFamilyActConfByID(type);
            BinStringTable stringTable = sys.familyActBinStringTable;
            if(actConf != null && stringTable != null)
            {
                string text = stringTable.GetStringByID(actConf.szActDesc);
                if(ActDescText != null)
                {
                    ActDescText.text = text;
                }
            }
        }

        public void SetTips(string szActDesc)
        {
            if (ActDescText != null)
            {
                ActDescText.text = szActDesc;
            }
        }

        public void ClosePanel()
        {
            IUISys sys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_FamilyActTipsUI, false);
            }
        }
    }
}
