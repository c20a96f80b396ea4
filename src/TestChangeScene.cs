using UnityEngine;

#if !LOGIC_SERVER && (UNITY_EDITOR || UNITY_EDITOR_64)

public class TestChangeScene : MonoBehaviour
{
	// Use this for initialization
	void Awake()
	{
		gameObject.SetActive(true);
	}

	public void OnPress()
	{
	}
}

#endif
