/*
 * Announces at Start, through a static event, whether this device is a tester.
 */
using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	public delegate void TesterIam (bool iam);
	public static event TesterIam TesterEventIm;

	public bool IamTester;

	void Start () {
		TesterEventIm?.Invoke (IamTester);
	}
}
