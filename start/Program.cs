// The start program (stands for the Unity player): registers the scenes, loads the launcher scene and runs the frame loop until Application.Quit or Ctrl-C.
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Apollo;
using CyteTia.Framework;

namespace GameStart
{
    /// <summary>
    /// Lines on stdin drive the UI between frames: "click NAME" (a name or path of an active object)
    /// sends it a uGUI click (a Button fires, a Toggle flips), "type NAME TEXT" fills an InputField,
    /// "quit" quits. A loaded scene and every change of the shown part of EnterGamePanel are printed.
    /// </summary>
    public static class Program
    {
        private static readonly ConcurrentQueue<string> ms_Lines = new ConcurrentQueue<string>();
        private static string ms_Scene = string.Empty;
        private static string ms_Shown = string.Empty;

        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Engine.AssetFolder = args[0];
            }
            Console.WriteLine("assets: " + Engine.AssetFolder);
            Engine.RegisterScene("Launcher", () => new GameObject("Launcher").AddComponent<Launcher>());
            Engine.RegisterScene("EnterGame", EnterGameScene.Build);
            Engine.RegisterScene("Login", LoginScene.Build);
            MapScenes.Register();
            EnterWorldViews.Register();
            ItemViews.Register();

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

        private static bool Frame()
        {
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
            GameObject panel = GameObject.Find("UIRoot_YL/StableUI/EnterGamePanel");
            string shown = panel != null ? Shown(panel.transform, string.Empty) : string.Empty;
            if (shown != ms_Shown)
            {
                ms_Shown = shown;
                Console.Write(shown);
            }
            return false;
        }

        private static void Command(string line)
        {
            string[] parts = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            GameObject target = parts.Length > 1 ? GameObject.Find(parts[1]) : null;
            InputField field = target != null ? target.GetComponent<InputField>() : null;
            bool done = false;
            if (parts.Length == 1 && parts[0] == "quit")
            {
                Application.Quit();
                done = true;
            }
            else if (parts.Length == 2 && parts[0] == "click")
            {
                done = ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }
            else if (parts.Length == 3 && parts[0] == "type" && field != null)
            {
                field.text = parts[2];
                done = true;
            }
            if (!done && line.Length > 0)
            {
                Console.WriteLine("? " + line + "  (click NAME | type NAME TEXT | quit)");
            }
        }

        private static string Shown(Transform t, string indent)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Transform child in t)
            {
                if (!child.gameObject.activeSelf)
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
    }
}
