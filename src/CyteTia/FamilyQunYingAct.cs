/*
 * Registers the QunYing family activity, which only sets its ID before the base setup runs.
 */
using net;
using bralevan;

namespace CyteTia
{
    public class FamilyQunYingAct : FamilyActBase
    {
        public FamilyQunYingAct()
            : base()
        {
        }

        public override void Init()
        {
            m_eActID = enmFamilyActID.QunYing;

            base.Init();
        }

    }
}
