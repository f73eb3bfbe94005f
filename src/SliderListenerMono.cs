/*
 * Reports a slider's value to Lua on drag and click. Each frame it also calls the direction
 * callbacks for which the slider has a navigation neighbor.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[CustomLuaClass]
public class SliderListenerMono : MonoBehaviour {

	public delegate void onEventDelegate(GameObject go);
	public delegate void onValueChangeDelegate(GameObject go, float value);
	public onEventDelegate onDown;
	public onEventDelegate onLeft;
	public onEventDelegate onRight;
	public onEventDelegate onUp;
	public onValueChangeDelegate onValueChanged;
	public Slider slider;

	void Start()
	{
		// A new EventTrigger is added to the slider's object, so slider must be assigned before
		// Start runs.
		EventTrigger eventTrigger = slider.gameObject.AddComponent<EventTrigger>();

		// 拖动中
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = EventTriggerType.Drag;
		entry.callback.AddListener(OnSliderValue);
		eventTrigger.triggers.Add(entry);

		// 点击中
		entry = new EventTrigger.Entry();
		entry.eventID = EventTriggerType.PointerClick;
		entry.callback.AddListener(OnSliderValue);
		eventTrigger.triggers.Add(entry);

	}

	public void OnSliderValue(BaseEventData baseEventData)
	{
		if(onValueChanged != null)
		{
			// Value callbacks receive the slider's object, while the direction callbacks below
			// receive this component's object.
			onValueChanged(this.slider.gameObject, this.slider.value);
		}
	}

	// Update is called once per frame
	void Update () {
		if (slider == null) {
			return;
		}

		if (onDown == null && onLeft == null && onRight == null && onUp == null) {
			return;
		}

		// These fire every frame while a neighbor exists in that direction, not once per move.
		if (onDown != null && null != slider.FindSelectableOnDown()) {
			onDown (this.gameObject);
		}
		if (onLeft != null && null != slider.FindSelectableOnLeft()) {
			onLeft (this.gameObject);
		}
		if (onRight != null && null != slider.FindSelectableOnRight()) {
			onRight (this.gameObject);
		}
		if (onUp != null && null != slider.FindSelectableOnUp ()) {
			onUp (this.gameObject);
		}

	}
}
