/*
 * Publishes this component's game object through a static property, keeping it across scene loads
 * until destroyed.
 */
using UnityEngine;


public class UI_Camera : MonoBehaviour
{
    
	private static GameObject	m_kInstanceObj = null;

	public static GameObject	Instance
	{ 
		get{ return m_kInstanceObj; }
	}

	void Awake()
	{
		m_kInstanceObj = gameObject;
		DontDestroyOnLoad (this);
	}
	void OnDestroy()
	{
		// Clears the reference so Instance returns null instead of a destroyed object.
		m_kInstanceObj = null;
	}

   
}
