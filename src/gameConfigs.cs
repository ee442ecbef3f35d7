using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	void Awake () {
		mee = this;
	}

	// Shows a toast on the device; there is no device here, so it goes to the log.
	public void jarToast (string text) {
		Debug.Log (text);
	}
}
