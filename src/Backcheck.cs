/*
 * While this object is inside a trigger named Backcheck1, Backcheck2 or Backcheck3,
 * Move.isbackcheck is true and Backname holds that trigger's name. Leaving any of them clears
 * both.
 */
using UnityEngine;

public class Backcheck : MonoBehaviour {

	public static string Backname;
	void OnTriggerEnter(Collider col)
	{
	if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2" ||col.gameObject.name=="Backcheck3")
	{
	Move.isbackcheck=true;
	Backname=col.gameObject.name;
	}	
	}
	void OnTriggerExit(Collider col)
	{
	if(col.gameObject.name=="Backcheck1" || col.gameObject.name=="Backcheck2" ||col.gameObject.name=="Backcheck3")
	{
	Move.isbackcheck=false;
	Backname=string.Empty;
	}
	}
}
