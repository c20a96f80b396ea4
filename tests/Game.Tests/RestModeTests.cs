using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;
using static Game.Tests.Player;

namespace Game.Tests
{
    /// <summary>The rest mode from the small map's rest button, its screen and leaving it.</summary>
    [Collection(InGame.Collection)]
    public class RestModeTests
    {
        /// <summary>
        /// The rest button, once confirmed, fills its bar and asks the server to rest; the server moves the hero to
        /// the rest map, where the rest screen lists the rest table's two events. Its return asks to leave, and the
        /// server's move back closes the screen.
        /// </summary>
        [Fact]
        public void RestButtonEntersRestWithItsEventsAndReturnLeavesIt()
        {
            InGame.Enter();
            UISys ui = Singleton<UISys>.Instance;
            int entered = InGame.Sent(EnmCmdID.CS_REQ_ENTER_REST_MODE).Count;
            int left = InGame.Sent(EnmCmdID.CS_REQ_EXIT_REST_MODE).Count;
            Click("HideMapButton");
            Click("ShowMapButton");
            Click("RestModButton");
            Click("UIRoot_YL/MessageBoxLayer/MessageBox(Clone)/OKButton");
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_ENTER_REST_MODE).Count > entered);
            InGame.RunUntil(() => ui.GetUI<RestModMainUI>(UIID.UIID_RestModMainUI) != null);
            Engine.Step();
            RestModMainUI rest = ui.GetUI<RestModMainUI>(UIID.UIID_RestModMainUI);
            Assert.Equal(new string[] { "Bounty orders", "Weekly travel" },
                rest.m_goEventList.GetComponentsInChildren<RestEventItem>().Select(item => item.m_texName.text).OrderBy(name => name));

            Click("ReturnTog");
            InGame.RunUntil(() => ui.GetUI(UIID.UIID_RestModMessageBox) != null);
            Engine.Step();
            Click("BtnSure");
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_EXIT_REST_MODE).Count > left);
            InGame.RunUntil(() => ui.GetUI(UIID.UIID_RestModMainUI) == null);
        }
    }
}
