// Part of the UnityEngine stand-in (uGUI): Toggle and ToggleGroup (turning one toggle on turns the group's others off).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        /// <summary>
        /// Never shown or hidden in this stub; Unity fades it with isOn.
        /// </summary>
        public Graphic graphic;

        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField] private ToggleGroup m_Group;
        [SerializeField] private bool m_IsOn;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                SetToggleGroup(value);
                if (m_Group != null && m_IsOn && IsActive()) m_Group.NotifyToggleOn(this);
            }
        }

        /// <summary>Setting a new value raises onValueChanged; in a group that must keep one on, the last one stays on.</summary>
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                if (m_Group != null && IsActive() && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        private void SetToggleGroup(ToggleGroup newGroup)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            m_Group = newGroup;
            if (m_Group != null && IsActive()) m_Group.RegisterToggle(this);
        }

        protected override void OnEnable() { SetToggleGroup(m_Group); }

        protected override void OnDisable()
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
        }

        /// <summary>
        /// The pointer button is ignored here; Unity toggles only on a left click.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] private bool m_AllowSwitchOff;

        [NonSerialized] private List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        private List<Toggle> Toggles { get { return m_Toggles ?? (m_Toggles = new List<Toggle>()); } }

        /// <summary>Turns off every other toggle of the group.</summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            if (toggle == null || !Toggles.Contains(toggle))
                throw new ArgumentException(string.Format("Toggle {0} is not part of ToggleGroup {1}", toggle, this));
            foreach (Toggle t in Toggles.ToArray())
                if (t != toggle) t.isOn = false;
        }

        internal void RegisterToggle(Toggle toggle)
        {
            if (!Toggles.Contains(toggle)) Toggles.Add(toggle);
        }

        internal void UnregisterToggle(Toggle toggle) { Toggles.Remove(toggle); }

        internal bool AnyTogglesOn() { return Toggles.Exists(t => t.isOn); }

        public IEnumerable<Toggle> ActiveToggles() { return Toggles.FindAll(t => t.isOn); }
    }
}
