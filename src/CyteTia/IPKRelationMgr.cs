/*
 * Declares the PK rules service. It checks, names and requests a change of ENMPKModel, decides
 * whether one SceneActor may attack another or counts as an enemy in battle, and sets and reads
 * the character hide mode.
 */
using net;

namespace CyteTia
{
	public interface IPKRelationMgr
	{
		bool CheckCanSelectPKMode(ENMPKModel pkMode);
        /// <summary>
        /// The mode change callback receives the old and new values as bytes, together with an int
        /// type.
        /// </summary>
        void OnPKModeChange(int type, byte oldValue, byte newValue);
        string GetPKModeName(ENMPKModel mode);
        void SendReqSwitchPKMode(ENMPKModel pkMode);
        bool IsAttackable(SceneActor srcActor, SceneActor targetActor);
        bool IsEnemyInBattle(SceneActor actor, SceneActor targetActor);

	    void SetCharactorHideMode(eCharactorHideMode mode, bool bShow = false, bool bPopupHint = true);
        bool CheckHide(SceneActor actor);
        eCharactorHideMode GetCharactorHideMode();
	}
}
