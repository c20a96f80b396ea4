/*
 * Fills the knockout bracket entries while the component is enabled, listening to
 * onGetKnockoutMatchCallback only between OnEnable and OnDisable.
 */
using UnityEngine;
using net;
using CyteTia.Framework;


namespace CyteTia
{
    public class KnockoutMatch : MonoBehaviour
    {
        public MyMatch[] matchitem = new MyMatch[4];

         /// <summary>
         /// For any round other than 3, the first nMatchCount matches are written into matchitem in
         /// order, each together with the round; round 3 data and a null match array are ignored.
         /// </summary>
         void OnGetKnockout(net.CSResFamilyCupKnockOutInfo data , int round)
        {
            net.FamilyCupKnockOutSingleInfoForClient[] matchinfo = data.astFamilyCupKnockOutSingleInfo;
            if (round != 3 && matchinfo != null)
            {
                for (int i = 0; i < data.nMatchCount; i++)
                {
                    matchitem[i].SetContent(matchinfo[i],round);
                }
            }

        }

         void OnEnable()
         {
             IFamilyPKSys family = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
             if (family != null)
                 family.onGetKnockoutMatchCallback.RegisterHandler(OnGetKnockout);
         }
         void OnDisable()
        {
            IFamilyPKSys family = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (family != null)
                family.onGetKnockoutMatchCallback.UnregisterHandler(OnGetKnockout);
         }
        
    }

}
