/*
 * Plays one clip at start and switches once to a second clip after PlayerPrefs records a hit, then
 * stops playback when another PlayerPrefs flag is set; clips only play while MusicOn is 0.
 */
using UnityEngine;

public class AudioScriptForGun : MonoBehaviour {

	public AudioSource Audio;
	public AudioClip PreBulletSound, PostBulletSound;

	private Gun GunInst;
	public bool TempBool;

	// Use this for initialization
	void Start () {

		// Resetting the hit counter makes the switch wait for a new hit.
		PlayerPrefs.SetInt ("NofBulletsHiTTotally", 0);
		TempBool = false;

		Audio = gameObject.GetComponent<AudioSource> ();

		if (PlayerPrefs.GetInt ("MusicOn") == 0) {
			Audio.clip = PreBulletSound;
			Audio.Play ();
		}



		if (GameObject.Find ("Player")) {
			GunInst = GameObject.Find ("Player").GetComponentInChildren<Gun> ();
		}


	}
	
	// Update is called once per frame
	void Update () {
	
		// TempBool makes the switch happen once, but it is set only when MusicOn is 0.
		if ((PlayerPrefs.GetInt ("NofBulletsHiTTotally") >= 1) && (TempBool == false)) {
			if (PlayerPrefs.GetInt ("MusicOn") == 0) {
				Audio.clip = PostBulletSound;
				Audio.Play ();
				TempBool = true;
			}
		}


		// Checked every frame, so Stop repeats while the flag stays at 1 or more.
		if (PlayerPrefs.GetInt ("ForSoundBultGngToHitAnim") >= 1) {
			Audio.Stop ();
		}


	}
}
