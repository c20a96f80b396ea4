/*
 * Wraps the voice SDK: SysInitial creates an ApolloVoice_lib instance, logs, then calls its Init,
 * after which CallApolloVoiceSDK exposes that instance to callers.
 */
using UnityEngine;


internal class CApolloVoiceSys
{
	private IApolloVoice m_CallApolloVoiceSDK;
	public IApolloVoice CallApolloVoiceSDK
	{
		get{ return m_CallApolloVoiceSDK;}
	}
	
	public CApolloVoiceSys()
	{
	}

	public void SysInitial()
	{
		// Apollo SDK 初始化
		m_CallApolloVoiceSDK = new ApolloVoice_lib();
		if(m_CallApolloVoiceSDK == null)
		{
			UnityEngine.Debug.Log("apollo voice sdk init error!");
			return;
		}
		UnityEngine.Debug.Log("apollo voice sdk init!");
		m_CallApolloVoiceSDK.Init();
	}
}
