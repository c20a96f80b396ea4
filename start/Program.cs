// The start program (stands for the Unity player): registers the scenes, loads the launcher scene and runs the frame loop until Application.Quit or Ctrl-C.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Apollo;
using CyteTia;
using CyteTia.Framework;

namespace GameStart
{
    /// <summary>
    /// Lines on stdin drive the UI between frames: "click NAME" (a name or path of an active object)
    /// sends it a uGUI click (a Button fires, a Toggle flips), "type NAME TEXT" fills an InputField,
    /// "quit" quits. A loaded scene is printed, and so is each screen under a layer of UIRoot_YL with
    /// its shown children when it opens or changes, and the path of each one that closes.
    /// </summary>
    public static class Program
    {
        private static string ms_World = string.Empty;
        private static readonly ConcurrentQueue<string> ms_Lines = new ConcurrentQueue<string>();
        private static string ms_Scene = string.Empty;
        private static Dictionary<string, string> ms_Screens = new Dictionary<string, string>();

        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Engine.AssetFolder = args[0];
            }
            Console.WriteLine("assets: " + Engine.AssetFolder);
            Register();

            GameKernel.AllSystemInitializedEvent.RegisterHandler(level => Console.WriteLine("service level " + level + " reached"));
            IApollo.Instance.GetAccountService().LoginEvent += (result, account) =>
                Console.WriteLine("sign-in: " + result + (account != null ? " " + account.Platform + " " + account.OpenId : ""));
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; ms_Lines.Enqueue("quit"); };
            Thread input = new Thread(() => { string line; while ((line = Console.ReadLine()) != null) ms_Lines.Enqueue(line); });
            input.IsBackground = true;
            input.Start();

            Application.LoadLevel("Launcher");
            Engine.Run(Frame);
        }

        /// <summary>
        /// The scenes and prefabs the code loads by name, built in code (the map scenes from the asset folder's map
        /// table), and the print of the UIID of a screen whose prefab is missing.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterScene("Launcher", () => new GameObject("Launcher").AddComponent<Launcher>());
            Engine.RegisterScene("EnterGame", EnterGameScene.Build);
            Engine.RegisterScene("Login", LoginScene.Build);
            MapScenes.Register();
            EnterWorldViews.Register();
            MainScreenViews.Register();
            CharacterViews.Register();
            SocialViews.Register();
            EconomyViews.Register();
            FamilyViews.Register();
            CountryViews.Register();
            TaskViews.Register();
            ActivityStoryViews.Register();
            ActivityRestViews.Register();
            DungeonViews.Register();
            MiscViews.Register();
            ItemViews.Register();
            Application.RegisterLogCallback(OnLog);
        }

        private static bool Frame()
        {
            PrintWorld();
            string line;
            while (ms_Lines.TryDequeue(out line))
            {
                Command(line.Trim());
            }
            if (Application.loadedLevelName != ms_Scene)
            {
                ms_Scene = Application.loadedLevelName;
                Console.WriteLine("scene " + ms_Scene + " loaded" + (GameObject.Find("GameHelper") != null ? ", kernel created" : string.Empty));
            }
            Dictionary<string, string> screens = Screens();
            foreach (KeyValuePair<string, string> screen in screens)
            {
                string before;
                if (!ms_Screens.TryGetValue(screen.Key, out before) || before != screen.Value)
                {
                    Console.Write(screen.Key + "\n" + screen.Value);
                }
            }
            foreach (string key in ms_Screens.Keys)
            {
                if (!screens.ContainsKey(key))
                {
                    Console.WriteLine(key + " closed");
                }
            }
            ms_Screens = screens;
            return false;
        }

        /// <summary>
        /// The active screens under UIRoot_YL's layers by path, each with its shown children.
        /// </summary>
        public static Dictionary<string, string> Screens()
        {
            Dictionary<string, string> screens = new Dictionary<string, string>();
            GameObject root = GameObject.Find("UIRoot_YL");
            if (root != null)
            {
                foreach (Transform layer in root.transform)
                {
                    foreach (Transform screen in layer)
                    {
                        if (screen.gameObject.activeInHierarchy)
                        {
                            screens["UIRoot_YL/" + layer.name + "/" + screen.name] = Shown(screen, "  ");
                        }
                    }
                }
            }
            return screens;
        }

        /// <summary>
        /// UISys logs the error of a screen whose prefab did not load: the UIID registered under that
        /// path is printed with it.
        /// </summary>
        private static void OnLog(string condition, string stackTrace, LogType type)
        {
            Match miss = Regex.Match(condition, "^Failed to load resource '([^']*)'");
            if (!miss.Success || Singleton<UISys>.Instance == null)
            {
                return;
            }
            foreach (KeyValuePair<int, UIData> ui in Singleton<UISys>.Instance.GetUIs())
            {
                if (ui.Value.strResPath == miss.Groups[1].Value)
                {
                    Console.WriteLine((UIID)ui.Key + ": no prefab at " + miss.Groups[1].Value);
                }
            }
        }

        private static void Command(string line)
        {
            string[] parts = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            bool done = false;
            if (parts.Length == 1 && parts[0] == "quit")
            {
                Application.Quit();
                done = true;
            }
            else if (parts.Length == 2 && parts[0] == "click")
            {
                done = Click(parts[1]);
            }
            else if (parts.Length == 3 && parts[0] == "type")
            {
                done = Type(parts[1], parts[2]);
            }
            else if (parts.Length == 2 && parts[0] == "tap")
            {
                done = Tap(parts[1]);
            }
            if (!done && line.Length > 0)
            {
                Console.WriteLine("? " + line + "  (click NAME | type NAME TEXT | tap NAME | quit)");
            }
        }

        /// <summary>A uGUI click on the active object of that name or path; false if nothing took it.</summary>
        public static bool Click(string name)
        {
            return ExecuteEvents.Execute(Find(name), new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        }

        /// <summary>Fills the InputField of the active object of that name or path; false if there is none.</summary>
        public static bool Type(string name, string text)
        {
            GameObject target = Find(name);
            InputField field = target != null ? target.GetComponent<InputField>() : null;
            if (field != null)
            {
                field.text = text;
            }
            return field != null;
        }

        /// <summary>
        /// A tap on the screen where the main camera sees the active scene object of that name or path: a touch down
        /// there in the next frame and up in the one after; false if there is no such object or camera.
        /// </summary>
        public static bool Tap(string name)
        {
            GameObject target = Find(name);
            if (target == null || Camera.main == null)
            {
                return false;
            }
            Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
            Touch touch = new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Began };
            Engine.EnqueueTouches(touch);
            touch.phase = TouchPhase.Ended;
            Engine.EnqueueTouches(touch);
            return true;
        }

        /// <summary>
        /// The active object of that name or path; "NAME#N" is the Nth (from 1) of them in the order their screens
        /// show them, as the rows of a list share their names.
        /// </summary>
        public static GameObject Find(string name)
        {
            int hash = name.LastIndexOf('#');
            int n;
            if (hash < 0 || !int.TryParse(name.Substring(hash + 1), out n))
            {
                return GameObject.Find(name);
            }
            string[] parts = name.Substring(0, hash).Trim('/').Split('/');
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
            {
                Transform t = go.transform;
                bool match = true;
                for (int i = parts.Length - 1; i >= 0 && match; i--, t = t.parent)
                {
                    match = t != null && t.name == parts[i];
                }
                if (match)
                {
                    found.Add(go);
                }
            }
            found.Sort((a, b) => string.CompareOrdinal(Order(a.transform), Order(b.transform)));
            return n >= 1 && n <= found.Count ? found[n - 1] : null;
        }

        /// <summary>A key that sorts objects as the hierarchy lists them: each ancestor's sibling index from the root.</summary>
        private static string Order(Transform t)
        {
            return (t.parent != null ? Order(t.parent) : string.Empty) + (char)t.GetSiblingIndex();
        }

        private static string Shown(Transform t, string indent)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Transform child in t)
            {
                CanvasGroup group = child.GetComponent<CanvasGroup>();
                if (!child.gameObject.activeSelf || (group != null && group.alpha == 0f))
                {
                    continue;
                }
                Text text = child.GetComponent<Text>();
                Toggle toggle = child.GetComponent<Toggle>();
                string what = text != null ? " \"" + text.text + "\"" : toggle != null ? (toggle.isOn ? " [x]" : " [ ]")
                    : child.GetComponent<Button>() != null ? " (button)" : child.GetComponent<InputField>() != null ? " (input)" : string.Empty;
                sb.Append(indent).Append(child.name).Append(what).Append('\n');
                sb.Append(Shown(child, indent + "  "));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Beside the screens, on each change: how far the loading bar has filled, and the hero
        /// standing on the map with the name and level the server gave it.
        /// </summary>
        private static void PrintWorld()
        {
            LoadingTexture loading = Singleton<GameState>.Instance != null ? Singleton<GameState>.Instance.m_LoadingTexture : null;
            string world = loading != null ? "loading " + (int)(loading.m_ProcessImg.fillAmount * 10) * 10 + "%\n" : string.Empty;
            IActorManager actors = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            GameObject hero = actors != null && actors.GetHero() != null ? actors.GetHero().gameObject : null;
            if (hero != null && hero.activeInHierarchy)
            {
                world += "hero " + ActorUtility.GetHeroName() + " level " + ActorUtility.GetHeroLevel() + " stands at " + hero.transform.position + " in scene " + Application.loadedLevelName + "\n";
            }
            if (world != ms_World)
            {
                ms_World = world;
                Console.Write(world);
            }
        }
    }
}
