using UnityEngine;

public class CustomParam : MonoBehaviour
{
    public int m_iParam = 0;
    public string m_strParam;

    // Use this for initialization
    void Start ()
    {
        // Start keeps the values set in the inspector; a missing string becomes empty.
        if (m_strParam == null)
            m_strParam = string.Empty;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
