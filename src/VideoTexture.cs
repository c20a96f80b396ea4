using UnityEngine;
using System;
using System.Runtime.InteropServices;

// 挂载在展示区
public class VideoTexture : MonoBehaviour
{
	MeshRenderer mRenderer;
	Material thisMaterial;
	public Texture2D videoTexture;
	public int videoWidth;
	public int videoHeight;

	void Start ()
	{
		mRenderer = GetComponent<MeshRenderer> ();

		// The texture is set on the shared material, so every renderer using this material shows
		// the video.
		thisMaterial = mRenderer.sharedMaterial;
		// The texture matches the screen size, for example 1920x1080 pixels.
		videoWidth = Screen.width;
		videoHeight = Screen.height;

		// Set Texture Properties
		videoTexture = new Texture2D (videoWidth, videoHeight, TextureFormat.RGB565, false);
		// 有image显示的时候有用
		thisMaterial.mainTexture = videoTexture;//Apply the texture to the object

		// Obtain the reference to a Unity Native Texture 2D
		// Output texture has a RGB565 format
		int nativeTex = 0;	
		nativeTex = videoTexture.GetNativeTextureID ();

		// Set up the Render Window size and texture properties
		QGameKit.QGameKit.SetVideoTexture (nativeTex, videoWidth, videoHeight);

		Debug.Log ("UNITY_5");
		// Issued after SetVideoTexture, so the plugin already has the texture ID and size.
		GL.IssuePluginEvent (GetRenderEventFunc (), 1);
	}

	[DllImport ("qgamekit_unity")]
	private static extern IntPtr GetRenderEventFunc ();

	// Update is called once per frame
	void Update ()
	{	
		GL.IssuePluginEvent (GetRenderEventFunc (), 2);
	}

	void InitVideoPlayer ()
	{
		Debug.Log ("less than UNITY_5");
		QGameKit.QGameKit.InitVideoPlayer ();
	}

	void UpdateTexture ()
	{
		QGameKit.QGameKit.UpdateTexture ();
	}
}
