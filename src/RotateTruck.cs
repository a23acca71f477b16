using UnityEngine;

public class RotateTruck : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Frame-rate dependent rotation of 0.1 degrees per frame.
		this.transform.Rotate (new Vector3 (0, 0, 0.1f));
	}
}
