/*
 * Destroys its own GameObject once the time given to SetAnimationPlayTime counts down to zero or
 * below.
 */
using UnityEngine;

public class JieYiEffPlayAutoRelease : MonoBehaviour {

    private float m_PlayTime;
	
    public void SetAnimationPlayTime(float time)
    {
        m_PlayTime = time;
    }
	// Update is called once per frame
	void Update () {
        if (m_PlayTime <= 0)
        {
            Destroy(this.gameObject);
        }
        m_PlayTime -= Time.deltaTime;
	}
}
