/*
 * Holds inspector references to left and right bubble objects and their texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
	public class BubbleTips : MonoBehaviour
	{
	    public GameObject leftObject;
	    public GameObject rightObject;
	    public Text leftText;
	    public Text rightText;
	}
}
