/*
 * Clicks the Button on its own GameObject on a fixed period; its listeners first run after
 * mDurationSeconds and then repeat at that interval.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeDownViewScript :MonoBehaviour {

	private Button mMyButton;
	[SerializeField]
	private int mDurationSeconds = 1;

	// Use this for initialization
	void Awake () {
		mMyButton = GetComponent<Button> ();
	}

	void Start()
	{
		// InvokeRepeating finds OnTime by name, so the method must keep that name.
		InvokeRepeating ("OnTime", mDurationSeconds, mDurationSeconds);
	}

	void OnTime()
	{
		if (mMyButton != null) {
			mMyButton.onClick.Invoke ();
		}
	}

}
