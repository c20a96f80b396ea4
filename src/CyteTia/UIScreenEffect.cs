/*
 * Plays full-screen effects one at a time from a queue. PlayEffect uses the loaded screen-effect
 * UI, or asks UISys to load it and then queues the effect on the new component. AddEffect adds
 * entries to a static list. Each frame, Update works only on the head entry: it loads and
 * instantiates the prefab under this object, counts down its lifetime, sets the animator's FadeOut
 * flag near the end and then drops the entry. When the queue is empty, the UI destroys itself, and
 * a later PlayEffect loads it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    public class UIScreenEffectElement
    {
        public string m_strName;
        public float m_fLast;
        public GameObject m_effectObj;
    }

    public class UIScreenEffect : MonoBehaviour
    {
        /// <summary>
        /// Static, so the queue is shared by every instance and outlives the destroyed UI; it stays
        /// null until the first AddEffect.
        /// </summary>
        private static List<UIScreenEffectElement> m_listOfEffect;

        public static void PlayEffect(enmUIScreenEffectType type, string strEffectName, int iLastTime)
        {
            UIScreenEffect thisScript = CyteTia.Framework.Singleton<UISys>.Instance.GetUI<UIScreenEffect>(UIID.UIID_UIScreenEffect);
            if (thisScript != null)
            {
                thisScript.AddEffect(type, strEffectName, iLastTime);
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_UIScreenEffect, delegate (object para, GameObject go)
                {
                    UIScreenEffect screenEffectScript = go.GetComponent<UIScreenEffect>();

                    if (screenEffectScript != null)
                    {
                        screenEffectScript.AddEffect(type, strEffectName, iLastTime);
                    }
                });
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (m_listOfEffect == null) return;

            // An empty queue removes the screen-effect UI entirely; the static list itself is
            // kept.
            if(m_listOfEffect.Count <= 0)
            {
                ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_UIScreenEffect);
                return;
            }
    
            // The head has no instance yet, so this frame only requests the prefab, and counting
            // down starts on a later frame.
            if (m_listOfEffect[0].m_effectObj == null)
            {
                // The effect name becomes a path, e.g. "Flower" gives
                // "Resources/Effect/skill/Flower.prefab".
                CyteTia.Framework.Singleton<ResourceManager>.Instance.LoadResource(string.Concat("Resources/Effect/skill/",m_listOfEffect[0].m_strName,".prefab"),
                  typeof(GameObject), (resource, error, resourcePath, customParam) =>
                  {
                      if (error != null || resource == null)
                      {
                          CyteTia.Debug.Error(error);
                          // A failed load drops the head so the queue can move on instead of
                          // stalling on it.
                          m_listOfEffect.RemoveAt(0);
                          return;
                      }

                      m_listOfEffect[0].m_effectObj = UnityEngine.GameObject.Instantiate(resource) as GameObject;
                      m_listOfEffect[0].m_effectObj.transform.SetParent(gameObject.transform, false);
                      m_listOfEffect[0].m_effectObj.transform.localPosition = Vector3.zero;
                      m_listOfEffect[0].m_effectObj.transform.localScale = Vector3.one;
                      m_listOfEffect[0].m_effectObj.SetActive(true);

                      Animator animObj = m_listOfEffect[0].m_effectObj.GetComponent<Animator>();
                      if (animObj != null)
                      {
                          animObj.SetBool("FadeOut", false);
                          // Adds 1/25 * 75 = 3 seconds for the fade-out, so an effect queued with
                          // 5 seconds stays for 8, and fading starts once fewer than 3 remain.
                          m_listOfEffect[0].m_fLast += (1.0f/25.0f * 75);

                          // AlwaysAnimate keeps the animation running even when the renderer is
                          // not visible.
                          animObj.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                          AnimatorStateInfo state = animObj.GetCurrentAnimatorStateInfo(0);
                          // Replays the current state of layer 0 from the start.
                          animObj.Play(state.nameHash);
                      }
                  }, null, true);

                return;
            }
            
            if(m_listOfEffect[0].m_fLast > 0)
            {
                m_listOfEffect[0].m_fLast -= UnityEngine.Time.deltaTime;
            }

            // Within the same 3-second fade window, FadeOut is set once; the GetBool check
            // prevents setting it again every frame.
            if(m_listOfEffect[0].m_fLast < (1.0f/25.0f * 75))
            {
                Animator animObj = m_listOfEffect[0].m_effectObj.GetComponent<Animator>();
                if(animObj != null)
                {
                    if(!animObj.GetBool("FadeOut"))
                    {
                        animObj.SetBool("FadeOut", true);
                    }
                }
            }

            if (m_listOfEffect[0].m_fLast <= 0)
                {
                    // Once the time runs out, the entry is dropped, and the next frame starts the
                    // next queued effect or destroys the UI if none remain.
                    m_listOfEffect[0].m_effectObj = null;
                    m_listOfEffect.RemoveAt(0);
                }
        }

        /// <summary>
        /// Only FlowerEffect is queued; other types are ignored. iLastTime is a whole number of
        /// seconds stored as a float.
        /// </summary>
        public void AddEffect(enmUIScreenEffectType type, string strEffectName, int iLastTime)
        {
            switch(type)
            {
                case enmUIScreenEffectType.FlowerEffect:
                    {
                        if (m_listOfEffect == null) m_listOfEffect = new List<UIScreenEffectElement>();

                        UIScreenEffectElement element = new UIScreenEffectElement();
                        element.m_effectObj = null;
                        element.m_strName = strEffectName;
                        element.m_fLast = iLastTime;
                        m_listOfEffect.Add(element);
                    }
                    break;
            }
        }
    }
}
