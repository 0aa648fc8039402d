/*
 * Keeps the screen awake, sets collision rules for layer 8, and after a zero-second wait applies a
 * constant local x-axis torque to the rigidbody every frame.
 */
using UnityEngine;
using System.Collections;

public class Menumove : MonoBehaviour {
	bool isstart;
	void Start () {
		Screen.sleepTimeout=-1;
		StartCoroutine(waitforstart());
		rigidbody.maxAngularVelocity=50;
		Physics.IgnoreLayerCollision(0,8,true);
		Physics.IgnoreLayerCollision(8,8,false);
	}
	void Update () {
		if(isstart){
			rigidbody.AddRelativeTorque(5000,0,0);
		}
	}
	IEnumerator waitforstart(){
		isstart=false;
		yield return new WaitForSeconds(0f);
		isstart=true;
	}
}
