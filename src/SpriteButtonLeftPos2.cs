using UnityEngine;

public class SpriteButtonLeftPos2 : MonoBehaviour {

	public float Offset;
	public float ValueToMovel;
	// Use this for initialization
	void Start () {
		Offset = Screen.width * 0.01f;
		// Half the view width in world units; multiplying the float first avoids integer division.
		transform.position = new Vector3(Camera.main.orthographicSize * Screen.width / Screen.height - ValueToMovel, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
