/*
 * A selectable character option. OnSelectChanged can stop the previous creation sound and play the
 * one for characterId, shows or hides the player model, and then reports the change with
 * characterId to listeners.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class SelectSexsual : MonoBehaviour
    {
        public net.ENMGender sexsual;
        public int characterId;
        // model
        public GameObject playerModel;

        /// <summary>
        /// 正在播放的创建角色音效
        /// </summary>
        protected uint m_soundEvent = 0;

        public Image m_HeaderIcon;

        public event Action<bool, int> OnSelectSexsualChangedAction = null;

        public void OnSelectChanged(bool isSelect , bool playeringSound = true)
        {
            // When playeringSound is false, any sound already playing keeps running and no new
            // sound starts.
            if(playeringSound)
            {
                // A nonzero handle means a sound from an earlier selection; it is stopped and
                // cleared before anything new plays.
                if (m_soundEvent > 0)
                {
                    Singleton<AudioManager>.Instance.StopEvent(m_soundEvent, 0);
                    m_soundEvent = 0;
                }
                if (isSelect)
                {
                    ICharacterTypeData mgr = GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
                    m_soundEvent = Singleton<AudioManager>.Instance.PlayEvent(mgr.GetCreateActorSound(characterId));
                }
            }

            if (playerModel != null)
            {
                playerModel.SetActive(isSelect);
            }

            if (OnSelectSexsualChangedAction != null)
            {
                OnSelectSexsualChangedAction(isSelect, characterId);
            }
        }
    }
}
