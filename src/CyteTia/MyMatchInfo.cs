/*
 * Fills the match cards of the own-family match page from a server reply. Start registers
 * OnGetmyMatch on the family PK service's callback and OnDestroy removes it. Each reply entry i is
 * handed to matchitem[i] through MyMatch.SetContent.
 */
using CyteTia.Framework;

using net;

using CyteTia;

using UnityEngine;



using UnityEngine.UI;




namespace CyteTia

{
    public class MyMatchInfo : MonoBehaviour

    {

        public MyMatch[] matchitem = new MyMatch[4];



        void OnGetmyMatch(CSResSelfFamilyCupInfo data)

        {

            OneSelfFamilyCupInfo[] matches = data.astSelfFamilyCupInfo;

            if (matches != null)

            {

                for (int i = 0; i < matches.Length; i++)

                {

                    // Entry i always goes to slot i. Slots with no entry keep what they showed
                    // before, and a null array leaves every slot unchanged.
                    matchitem[i].SetContent(matches[i]);

                }

            }



        }

        // Use this for initialization

        void Start()

        {

            IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

            if (sys != null)

            {

                sys.onGetmyMatchCallback.RegisterHandler(OnGetmyMatch);

            }

        }

        void OnDestroy()

        {

            IFamilyPKSys sys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;

            if (sys != null)

            {

                sys.onGetmyMatchCallback.UnregisterHandler(OnGetmyMatch);

            }

        }

    }

}
