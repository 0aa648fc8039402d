using UnityEngine;

/// <summary>
/// Sits on the settings page, whose buttons Settingsdown moves off screen.
/// </summary>
public class Settings : MonoBehaviour {
	public static Settings mee;
	void Awake(){
		mee=this;
	}
	public void Settingsdown(){
		foreach(Transform button in transform)
			iTween.MoveTo(button.gameObject,iTween.Hash("y",1.5,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
	}
}
