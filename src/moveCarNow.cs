/*
 * Sets shared static flags when an object named COLLIDER enters one of the named trigger objects,
 * then hides the trigger so that it fires only once.
 */
using UnityEngine;

public class moveCarNow : MonoBehaviour
{
	
	public static bool
		startnow1,
		startnow2,
		startnow3,
		startnow4,
		startnow5,
        startnow6;
	
	/// <summary>
	/// The flags are static, so every instance's Start clears all six for the whole scene.
	/// </summary>
	void Start ()
	{
		startnow1 = false;
		startnow2 = false;
	    startnow3 = false;
        startnow4 = false;
		startnow5 = false;
		startnow6 = false;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "COLLIDER") {	
            // trigger1 sets no flag, but it and any other name are still hidden below.
            switch (gameObject.name) {
            case "trigger1":
                    break;
            case "trigger2":
                startnow2=true;
                    break;
            case "trigger3":
                startnow3=true;
                    break;
            case "trigger4":
                startnow4=true;
                    break;
            case "trigger5":
                startnow5=true;
                    break;
            case "trigger6":
				startnow6=true;
                    break;
            }
			gameObject.SetActive(false);
		}
	}
}
