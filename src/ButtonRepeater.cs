/*
 * Repeats a button's click while the pointer is held down: OnPointerDown stores the event, Update
 * fires a click every updateDeltaTime, and OnPointerUp clears the event to stop it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ButtonRepeater : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
	public Button button;
	PointerEventData _pointerData;
	float lastUpdateTime;
	[Range(0.01f,1f)]
	public float updateDeltaTime = 0.2f;
	[Range(0.01f,1f)]
	public float delay = 0.2f;

	void Awake(){
		if (button == null) {
			button = GetComponent<Button>();
		}

	}

	void Update () {
		if (button != null && _pointerData != null) {
			if(Time.realtimeSinceStartup - lastUpdateTime > updateDeltaTime ){
				button.OnPointerClick(_pointerData);
				lastUpdateTime = Time.realtimeSinceStartup;
			}
		}
	}



	public void OnPointerDown(PointerEventData eventData){
		// Moving the time forward makes the first repeat wait delay plus updateDeltaTime, which is
		// 0.4 seconds with the defaults.
		lastUpdateTime = Time.realtimeSinceStartup + delay;
		_pointerData = eventData;
	}

	public void OnPointerUp(PointerEventData eventData){
		_pointerData = null;
	}

}
