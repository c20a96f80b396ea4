/*
 * Gives access to the elephant manager held by the family system, which returns null when that
 * system is unavailable. Init calls the message-handler registration hook, and UnInit calls the
 * unregistration hook and then ClearData, whose bodies are empty.
 */
using UnityEngine;
using net;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
	public class FamilyElephantMgr
    { 
        public static FamilyElephantMgr GetFamilyElephantMgr()
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familySys)
            {
                return familySys.familyElephantMgr;
            }

            return null;
        }

        public void Init()
        {
            _RegisterMsgHandlers();
        }

        public void UnInit()
        {
            _UnRegisterMsgHandlers();
            // Data is cleared only after the handlers are unregistered.
            ClearData();
        }

        private void _RegisterMsgHandlers()
        {
        }

        private void _UnRegisterMsgHandlers()
        { 
        }
  
        public void ClearData()
        {
        
        }
	}
}
