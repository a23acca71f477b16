/*
 * Rotates its object about local Y at myRotationSpeed degrees per second, reversed by
 * positiveORnegative, with the mode chosen by myRotationObject.
 */
using UnityEngine;

public class RotationController : MonoBehaviour
{
public float myRotationSpeed;
public int myRotationObject;
private int positiveORnegative=-1;
		// Update is called once per frame
		void Update () {
				
				switch (myRotationObject){
						case 0:
								transform.Rotate (0, myRotationSpeed*Time.deltaTime*positiveORnegative, 0);
								break;
				     case 1:
								// Mode 1 turns only while the parent's world yaw is over 179
								// degrees and the y component of the local rotation quaternion is
								// positive, so it needs a parent. Mode 2 and other values leave
								// the object still.
								if (transform.parent.eulerAngles.y > 179) {
			if (transform.localRotation.y > 0) {
				
				transform.Rotate (0, myRotationSpeed * Time.deltaTime * positiveORnegative, 0);
					}
				}
				break;
				case 2:
				break;
			}
	}
}
