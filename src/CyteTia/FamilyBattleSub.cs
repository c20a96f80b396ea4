/*
 * BigInit stores the owning FamilyBattleStage in root before calling the overridable Init, and
 * OnDestroy clears that reference.
 */
using UnityEngine;
using net;

namespace CyteTia
{
    class FamilyBattleSub:MonoBehaviour
    {
        protected  FamilyBattleStage root;

        public void BigInit(FamilyBattleStage ru)
        {
            root = ru;
            Init();
        }
        void OnDestroy()
        {
            root = null;
        }
        public virtual void Init(){}
        public virtual void UpdateSubPanel() { }
        public virtual  void OnForceFocousSubpanel(){}
        public virtual void ToggleShowHide(bool isshow){}
      
    }
}
