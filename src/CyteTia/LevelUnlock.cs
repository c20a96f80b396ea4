/*
 * Shows or hides a GameObject according to a Lua-side check keyed by TypeID. Start defaults the
 * target to its own GameObject and sets its visibility once. For TypeID 1 only, it also reruns the
 * check whenever the hero's level attribute or the destiny system's seal level changes. OnDestroy
 * removes those handlers.
 */
using UnityEngine;
using CyteTia;

namespace CyteTia
{
    public class LevelUnlock : MonoBehaviour 
    {
        [Header("显隐的Gameobject，如果为null那么取自身")]
        public GameObject ObjToShowHide;
        /// <summary>
        /// Only the value 1 adds live updates; any other value is checked once, at Start.
        /// </summary>
        public int TypeID;

        const int UNLOCK_TYPE_EXP_WISH = 1;

        void Start () 
        {
            if (ObjToShowHide == null)
                ObjToShowHide = this.gameObject;
            //监听人物等级变化
            if (TypeID == UNLOCK_TYPE_EXP_WISH)
            { 
                SceneActor sceneactor = ActorUtility.GetHeroSceneActor();
                if(sceneactor != null)
                {
                    // Every integer attribute change arrives here, and _OnLevelUp filters for the
                    // level attribute.
                    sceneactor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(_OnLevelUp);
                }
                DestinySys mDestinySys = Framework.GameKernel.Get<DestinySys>(EServiceType.DestinySys);
                if (mDestinySys != null)
                {//监听印记等级
                    mDestinySys.OnModifySealLevelEvent.RegisterHandler(_OnSealLevelChange);
                }
              
            }
            ObjToShowHide.SetActive(IfShowObj());
        }

        void OnDestroy()
        {
            if (TypeID == UNLOCK_TYPE_EXP_WISH)
            {            
                DestinySys mDestinySys = Framework.GameKernel.Get<DestinySys>(EServiceType.DestinySys);
                if(mDestinySys != null)
                {
                    mDestinySys.OnModifySealLevelEvent.UnregisterHandler(_OnSealLevelChange);
                }
            }
            // The attribute handler is unregistered outside the TypeID check, so this runs for
            // every TypeID.
            var sceneactor = ActorUtility.GetHeroSceneActor();
            if (sceneactor != null)
            {
                sceneactor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_OnLevelUp);
            }
        }

        void _OnLevelUp(int type, int oldValue, int newValue)
        {
            if (type == (int)ATTR_ENUM.ATTR_LEVEL && TypeID == UNLOCK_TYPE_EXP_WISH)
            {
                ObjToShowHide.SetActive(IfShowObj());
            }
        }

        void _OnSealLevelChange(int _oldLevel, int _newLevel)
        {
            if (TypeID == UNLOCK_TYPE_EXP_WISH)
            {
                ObjToShowHide.SetActive(IfShowObj());
            }
        }

        bool IfShowObj()
        {
            // The Lua function named here makes the decision from TypeID, and its result sets
            // visibility directly.
            return LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int>("YlmCallSysFunc",false,"YlmGameDataSystem","IfShowObjByTypeID",TypeID);
        }
    }
}
