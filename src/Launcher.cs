/*
 * Plays the intro movie full screen, then loads the EnterGame scene.
 */
using UnityEngine;

public class Launcher : MonoBehaviour
{
    public void Start()
    {

        Handheld.PlayFullScreenMovie("cg_zalvolio.mp4", Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
        Application.LoadLevel("EnterGame");
    }

}
