/*
 * Spins a pickup about its X axis by 0.8 degrees each frame. When an object named COLLIDER enters
 * the trigger of an active object named moneyBundle, it hides that object and adds 100 to
 * JControlledCar.totalScoreNsr.
 */
using UnityEngine;

public class MoneyScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate (new Vector3 (.8f, 0, 0));
	}
	void OnTriggerEnter(Collider col){
		print ("money hitting............."+col.gameObject.name);
		if(col.gameObject.name == "COLLIDER" && this.gameObject.name == "moneyBundle" && this.gameObject.activeInHierarchy)
		{
			
			print ("money hitting//////////////");
			this.gameObject.SetActive(false);
			JControlledCar.totalScoreNsr = JControlledCar.totalScoreNsr + 100;
		}
	}
}
