using UnityEngine;

public class carRevolveAnim : MonoBehaviour {

	public float z = 0.0f;
	public float y = 0.0f;
	// Update is called once per frame
	void Update () {
	// Turns by y and z degrees every frame, so the speed depends on the frame rate.
	transform.Rotate(new Vector3(0,y,z));
	
	
	}
}
