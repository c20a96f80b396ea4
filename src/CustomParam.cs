using UnityEngine;

public class CustomParam : MonoBehaviour
{
    public int m_iParam = 0;
    public string m_strParam;

    // Use this for initialization
    void Start ()
    {
        // Start resets both values, replacing whatever was set in the inspector.
        m_iParam = 0;
        m_strParam = string.Empty;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
