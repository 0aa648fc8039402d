using UnityEngine;

/// <summary>
/// Sits on the store page, whose buttons Storedown moves off screen.
/// </summary>
public class Storepage : MonoBehaviour {
	public static Storepage mee;
	void Awake(){
		mee=this;
	}
	public void Storedown(){
		foreach(Transform button in transform)
			iTween.MoveTo(button.gameObject,iTween.Hash("y",1.5,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
	}
}
