/*
 * Fills a loading progress bar from game state changes. It finds the bar under the Loading object
 * or its clone, starts it empty, and sets its fill to each progress value the game state reports.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;

public class LoadProcess : MonoBehaviour
{
    [Inject]
    private IGameState _gameState;

    private Image m_LoadingProgressBar;

	// Use this for initialization
	void Start ()
    {
        var go = GameObject.Find("Loading/Texture/Progress");
        if(go == null)
        {
            go = GameObject.Find("Loading(Clone)/Texture/Progress");
        }
        if(go != null)
        {
            m_LoadingProgressBar = (Image)go.GetComponent<Image>();
            m_LoadingProgressBar.fillAmount = 0;

            // Subscribes only when the bar was found, so OnLoading never runs without a bar to
            // fill.
            Singleton<GameState>.Instance.GameStateChangingEvent.RegisterHandler(OnLoading);
        }
	}

    void OnDisable()
    {
        if(Singleton<GameState>.Instance != null)
            Singleton<GameState>.Instance.GameStateChangingEvent.UnregisterHandler(OnLoading);
    }

    void OnLoading(ENMGameState state, int param, float progress)
    {
        m_LoadingProgressBar.fillAmount = progress;
    }

}
