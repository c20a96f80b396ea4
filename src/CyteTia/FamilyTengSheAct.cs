/*
 * Family TengShe activity: Init tags it with its act ID before the base setup, and the enter
 * request goes through the building manager's EnterFamilyManor, which checks family membership and
 * manor state before asking the server.
 */
using UnityEngine;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyTengSheAct : FamilyActBase
    {
        public FamilyTengSheAct()
        { }

        public override void Init()
        {
            m_eActID = enmFamilyActID.TengShe;
            
            base.Init();
        }

        public void RequestEnterTengSheAct()
        {
            FamilyBuildingMgr buildingMgr = GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetFamilyBuildingMgr();
            if (buildingMgr != null)
            {
                // Called with the default type 0.
                buildingMgr.EnterFamilyManor();
            }
        }
    }
}
