// Part of the start program (stands for the scene file "Login"): the stage behind the role select and create screen.
using UnityEngine;
using CyteTia;

namespace GameStart
{
    public static class LoginScene
    {
        /// <summary>
        /// Denglu shows the chosen role on its male or female root and, as it wakes, drops the
        /// EnterGame panel; the create view shows SelectPlayers and the xuanren camera.
        /// </summary>
        public static void Build()
        {
            SceneBuilder scene = new SceneBuilder();
            scene.Root("SelectPlayers");
            new GameObject("xuanrenCamera").transform.SetParent(scene.Root("xuanren").transform, false);
            GameObject stage = scene.Root("Denglu");
            Denglu denglu = stage.AddComponent<Denglu>();
            denglu.ShowMaleRoot = new GameObject("ShowMaleRoot");
            denglu.ShowMaleRoot.transform.SetParent(stage.transform, false);
            denglu.ShowFemaleRoot = new GameObject("ShowFemaleRoot");
            denglu.ShowFemaleRoot.transform.SetParent(stage.transform, false);
            scene.Activate();
        }
    }
}
