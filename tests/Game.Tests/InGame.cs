using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CyteTia;
using CyteTia.Framework;
using GameStart;
using net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Game.Tests.InGameLast", "Game.Tests")]

namespace Game.Tests
{
    /// <summary>
    /// The whole game in this process, as the start program joins it, for tests of its jobs: the start's scenes and
    /// views, the game-server stand-in on a free loopback port, a copy of the asset folder whose account server is
    /// that port, the real installer and kernel levels, then the player's way in (sign in, the server list, a new
    /// role named HeroName, or the role the server already keeps) until the main screen is open.
    /// Enter brings it there the first time and keeps it between tests; after a test that leaves the world (a
    /// relogin ...) it walks the way in again from where the game stands. The game starts once per process (its
    /// statics allow no second start), so a test must not end its kernel. Tests drive it as a player does (Click,
    /// Type, RunUntil), hand it server messages (Deliver) and read the requests it sent (Sent). Their classes belong
    /// to the collection [Collection(InGame.Collection)], which runs after every other.
    /// </summary>
    public static class InGame
    {
        public const string Collection = "InGame";
        public const string HeroName = "TestHero";

        private static readonly string ms_SourceAssets = Engine.AssetFolder;
        private static readonly ConcurrentQueue<CSPKG> ms_Requests = new ConcurrentQueue<CSPKG>();
        private static GameServer.Server ms_Server;

        /// <summary>
        /// Brings the game to the main screen unless it is there, from wherever it stands on the way in.
        /// </summary>
        public static void Enter()
        {
            if (ms_Server == null)
            {
                ms_Server = new GameServer.Server(0, new int[] { 1, 0, 0 }, TextWriter.Null);
                ms_Server.Received += ms_Requests.Enqueue;
                ms_Server.Start();
                // One copy per checkout, made afresh each run.
                string assets = Path.Combine(Path.GetTempPath(), "game-tests" + ms_SourceAssets.Replace(Path.DirectorySeparatorChar, '_'));
                if (Directory.Exists(assets))
                {
                    Directory.Delete(assets, true);
                }
                Copy(ms_SourceAssets, assets);
                File.WriteAllText(Path.Combine(assets, "Resources", "accsrv.bytes"), "tcp://127.0.0.1:" + ms_Server.Port);
                Environment.SetEnvironmentVariable("TdirServers", "Local 1=tcp://127.0.0.1:" + ms_Server.Port);
                Engine.AssetFolder = assets;
                Program.Register();
                Engine.Reset();
                Application.LoadLevel("Launcher");
            }
            string clicked = null;
            while (!InWorld())
            {
                RunUntil(() => InWorld() || (clicked = NextStep()) != null, 120);
                RunUntil(() => InWorld() || GameObject.Find(clicked) == null, 120);
            }
        }

        /// <summary>The hero on the map, the main screen open and the loading screen gone.</summary>
        public static bool InWorld()
        {
            return GameKernel.Get(EServiceType.UISys) != null && Singleton<UISys>.Instance.GetUI(UIID.UIID_HeadUI) != null
                && Singleton<UISys>.Instance.GetUI(UIID.UIID_LoadingWnd) == null;
        }

        /// <summary>
        /// The click a player makes next on the way in, if its button shows: sign in, the server, then a new role
        /// or the role there; the name of the button clicked.
        /// </summary>
        private static string NextStep()
        {
            if (Type("NameInput", HeroName) && Click("CreateButton"))
            {
                return "CreateButton";
            }
            foreach (string button in new string[] { "LoginBtn", "EnterGameBtn", "EnterGameButton" })
            {
                if (Click(button))
                {
                    return button;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs frames until done() holds; fails after that many seconds of this machine's time.
        /// </summary>
        public static void RunUntil(Func<bool> done, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "the game did not get there in " + seconds + " s");
                Engine.Step();
                Thread.Sleep(1);
            }
        }

        /// <summary>The start's "click": a uGUI click on the active object of that name or path.</summary>
        public static bool Click(string name)
        {
            return Program.Click(name);
        }

        /// <summary>The start's "type": fills the InputField of the active object of that name or path.</summary>
        public static bool Type(string name, string text)
        {
            return Program.Type(name, text);
        }

        /// <summary>
        /// A message as the server sends it, handed to the handler the game registered for its command on the
        /// game-server connector, as NetworkSys's connector does when it takes it off the wire.
        /// </summary>
        public static void Deliver(EnmCmdID cmd, Action<CSMsgBody> fill)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)cmd, 0);
            fill(msg.stBody);
            MsgProcessCallback handler = Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr).GetMsgHandler((uint)cmd);
            Assert.NotNull(handler);
            handler(CSMsgResult.NoError, msg);
        }

        /// <summary>The requests of that command the server has received so far, oldest first, as it decoded them.</summary>
        public static List<CSPKG> Sent(EnmCmdID cmd)
        {
            return new List<CSPKG>(ms_Requests).FindAll(req => req.stHead.dwCmdID == (uint)cmd);
        }

        /// <summary>The next request of that command the server gets after count of them came.</summary>
        public static CSPKG Next(EnmCmdID cmd, int count)
        {
            RunUntil(() => Sent(cmd).Count > count);
            return Sent(cmd).Last();
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }

    /// <summary>What the area tests' player does on the main screen, each step followed by the frames it takes.</summary>
    public static class Player
    {
        private static UISys UI
        {
            get { return Singleton<UISys>.Instance; }
        }

        /// <summary>The screen once it is loaded, shown and has started.</summary>
        public static T Opened<T>(UIID id) where T : Component
        {
            InGame.RunUntil(() => UI.GetUI<T>(id) != null && UI.GetUI(id).activeInHierarchy);
            Engine.Step();
            Engine.Step();
            return UI.GetUI<T>(id);
        }

        /// <summary>A click that must find its object, and the frame that runs it.</summary>
        public static void Click(string name)
        {
            Assert.True(InGame.Click(name), name);
            Engine.Step();
        }

        /// <summary>Joins the activity of that name on the activity list.</summary>
        public static void Join(string activity)
        {
            if (UI.GetUI(UIID.UIID_ACTIVITYUI) == null || !UI.GetUI(UIID.UIID_ACTIVITYUI).activeInHierarchy)
            {
                Click("Button_Activity");
            }
            ActivityUI list = Opened<ActivityUI>(UIID.UIID_ACTIVITYUI);
            InGame.RunUntil(() => list.GetComponentsInChildren<ActivityBase>().Any(row => row.m_ActivityName != null && row.m_ActivityName.text == activity));
            ActivityBase join = list.GetComponentsInChildren<ActivityBase>().First(row => row.m_ActivityName != null && row.m_ActivityName.text == activity);
            join.m_InvoleBtn.GetComponent<Button>().onClick.Invoke();
        }

        /// <summary>A menu-bar button, turning the bar's pages until the button's page shows.</summary>
        public static void ClickMenu(string name)
        {
            Button button = GameObject.Find(name).GetComponent<Button>();
            for (int page = 0; page < 4 && !button.IsInteractable(); page++)
            {
                Click("Button_SwitchFuncList");
                for (int frame = 0; frame < 60 && !button.IsInteractable(); frame++)
                {
                    Engine.Step();
                }
            }
            Click(name);
        }

        /// <summary>
        /// A tap on the NPC of that number: the hero walks up to it and its talk tree opens. Just after entering
        /// the world the hero takes no tap yet, so the player taps again each second until it does.
        /// </summary>
        public static NPCDialog TalkTo(uint npcNo)
        {
            int id = GameKernel.Get<INPCManager>(EServiceType.NPCManager).GetNPCsByNumber(npcNo).First();
            SceneActor npc = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(id);
            Stopwatch watch = new Stopwatch();
            InGame.RunUntil(() =>
            {
                if (!watch.IsRunning || watch.ElapsedMilliseconds > 1000)
                {
                    HeroPick.GetInstance().SelectTarget(npc.gameObject, true, false);
                    watch.Restart();
                }
                return UI.GetUI<NPCDialog>(UIID.UIID_NPCDialog) != null && UI.GetUI(UIID.UIID_NPCDialog).activeInHierarchy;
            });
            return Opened<NPCDialog>(UIID.UIID_NPCDialog);
        }

        /// <summary>Clicks the dialog's action button whose text that is.</summary>
        public static void ClickAction(NPCDialog dialog, string text)
        {
            int index = Array.FindIndex(dialog.m_ActionBtnTexts, label => label.gameObject.activeInHierarchy && label.text == text);
            Assert.True(index >= 0, text);
            Click("ActionButton" + (index + 1));
        }
    }

    /// <summary>
    /// Runs the in-game collection after every other: the game it enters leaves the process-wide singletons (the
    /// performance settings, the Lua state ...) in its own state, which the other tests' small kernels do not expect.
    /// </summary>
    public class InGameLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName == InGame.Collection);
        }
    }
}
