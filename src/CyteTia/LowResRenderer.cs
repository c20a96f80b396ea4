/*
 * Redirects the scene's cameras into a low-resolution render texture and keeps the LowResTarget
 * layer visible only to a persistent prefab instance's own camera. Initialize loads and
 * instantiates that prefab, loads the texture, and subscribes OnEndGameStateChanged to the game
 * state's end-of-change event. UnInitialize removes that subscription. After each state change,
 * every camera except the UI camera and the prefab's camera is pointed at the texture.
 */
using System;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
	/**
	 * LowResRenderer
	 */
	public class LowResRenderer : CyteTia.Framework.IInitializeable 
	{
		public const float m_ResolutionX = 1136.0f;
		public const float m_ResolutionY = 640.0f;

		public uint uiServiceLevel
		{
			get;
			set;
		}

		protected RenderTexture m_LowResRenderTarget;
		protected GameObject m_LowResRendererGameObj;
		protected eServiceState m_eServiceState;
		
		public void Initialize()
		{
			GameObject lowResRendererPrefab = Resources.Load("LowResRenderer") as GameObject;
			if(lowResRendererPrefab == null)
			{
				// On either load failure the method returns before subscribing, so the service
				// state is left unchanged and no camera is ever redirected.
				Debug.Error("LowResRenderer : Failed to load prefab LowResRenderer.");
				return;
			}
			
			m_LowResRendererGameObj = UnityEngine.Object.Instantiate(lowResRendererPrefab) as GameObject;
			// Kept across scene loads so the render camera survives the scene changes that trigger
			// OnEndGameStateChanged.
			UnityEngine.Object.DontDestroyOnLoad(m_LowResRendererGameObj);
			
			m_LowResRenderTarget = Resources.Load("LowResRenderTarget") as RenderTexture;
			if(m_LowResRenderTarget == null)
			{
				Debug.Error("LowResRenderer : Failed to load resource LowResRenderTarget.");
				return;
			}
			
			// register handlers
			
			Singleton<CyteTia.GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(new GameStateChangeCallback(OnEndGameStateChanged) );
			
			// update service state
			
			m_eServiceState = eServiceState.Initialized;
		}
		
		public void UnInitialize()
		{
			// unregister handlers
			Singleton<CyteTia.GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(new GameStateChangeCallback(OnEndGameStateChanged) );
			// update service state
			m_eServiceState = eServiceState.Shutdown;
		}
		
		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		public void OnSrvDisConnected()
		{
		}

		public void OnSrvReConnected()
		{
		}
		
		// handles 
		public void OnEndGameStateChanged(ENMGameState oldState,ENMGameState newState, int oldSceneId, int param)
		{
			foreach (var it in Camera.allCameras)
			{
				bool isMsgCam = (0 == string.Compare(it.name, "UI_Camera", false));
				// Matches Unity's default name for the instance created in Initialize, which is
				// the prefab name followed by "(Clone)".
				bool isRenderCam = (0 == string.Compare(it.name, "LowResRenderer(Clone)", false));
				if (!isMsgCam && !isRenderCam)
				{
					it.targetTexture = m_LowResRenderTarget;
				}

				if (!isRenderCam)
				{	
					// Clears the bit for that layer's index (for example, layer 8 clears 1 << 8),
					// so among these cameras only the render camera keeps drawing the layer.
					it.cullingMask &= ~(1 << (LayerMask.NameToLayer("LowResTarget"))); // exclude this layer
				}
			}
		}

	};
}
