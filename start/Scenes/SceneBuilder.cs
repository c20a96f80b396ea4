// Part of the start program (stands for the scene files): builds a scene's objects in code, as a loaded scene holds them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace GameStart
{
    /// <summary>
    /// Roots stay inactive while the scene is built, so every component has its inspector fields
    /// before its Awake; Activate then wakes the roots in the order they were made.
    /// </summary>
    public class SceneBuilder
    {
        private readonly List<GameObject> m_Roots = new List<GameObject>();

        public GameObject Root(string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            m_Roots.Add(go);
            return go;
        }

        public void Activate()
        {
            foreach (GameObject go in m_Roots)
            {
                go.SetActive(true);
            }
        }

        public static GameObject Node(string name, GameObject parent, bool active = true)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return go;
        }

        public static Text Label(string name, GameObject parent)
        {
            return Node(name, parent).AddComponent<Text>();
        }

        /// <summary>A button wired as the inspector wires it: the call is kept when a prefab is instantiated.</summary>
        public static Button Btn(string name, GameObject parent, UnityAction onClick)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddPersistentListener(button.onClick, onClick);
            return button;
        }

        public static Toggle Check(string name, GameObject parent, bool isOn)
        {
            Toggle toggle = Node(name, parent).AddComponent<Toggle>();
            toggle.isOn = isOn;
            return toggle;
        }

        public static GameObject Field(string name, GameObject parent)
        {
            GameObject go = Node(name, parent);
            go.AddComponent<InputField>().textComponent = Label("Text", go);
            return go;
        }

        /// <summary>
        /// Gives each unset public field of the component whose type is the engine's (a GameObject, a Transform or
        /// a uGUI component) a child named after the field, holding that part, as the inspector sets it; arrays,
        /// assets and the game's own components are left to the caller.
        /// </summary>
        public static void FillFields(Component component)
        {
            FillFields(component, component.gameObject);
        }

        /// <summary>The same for a plain class the inspector shows inside a component, its parts under the parent.</summary>
        public static void FillFields(object component, GameObject parent)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine") || (field.GetValue(component) as UnityEngine.Object) != null)
                {
                    continue;
                }
                if (type == typeof(GameObject))
                {
                    field.SetValue(component, Node(field.Name, parent));
                }
                else if (type == typeof(InputField))
                {
                    field.SetValue(component, Field(field.Name, parent).GetComponent<InputField>());
                }
                else if (type == typeof(Transform) || type == typeof(RectTransform))
                {
                    field.SetValue(component, Node(field.Name, parent).GetComponent(type));
                }
                else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    field.SetValue(component, Node(field.Name, parent).AddComponent(type));
                }
            }
        }
    }
}
