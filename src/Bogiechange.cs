using UnityEngine;

/// <summary>
/// Sits on the bogies' parent, whose children are the five locomotives' bogies in order.
/// </summary>
public class Bogiechange : MonoBehaviour {
	public static Bogiechange mee;
	void Awake(){
		mee=this;
	}
	public void Changebogies(){
		int i=1;
		foreach(Transform bogie in transform){
			bogie.gameObject.SetActive(i==Menu.Trainnumber);
			i++;
		}
	}
}
