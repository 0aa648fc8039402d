using UnityEngine;

/// <summary>
/// The level page: fades back in what Menu.Fadein hid, or out again.
/// </summary>
public class Levels : MonoBehaviour {
	public static Levels mee;
	string[] page={"Level1","Level2","Level3","Level4","Level5","Level6","Level7","Level8","Level9","Level10","Levelbg","Levelplay"};
	void Awake(){
		mee=this;
	}
	public void Levelsup(){
		Menu.inlevel=true;
		foreach(string name in page)
			iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0.25f,"easetype","easeOutExpo"));
	}
	public void Levelsdown(){
		Menu.inlevel=false;
		foreach(string name in page)
			iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha",0,"time",0.25f,"delay",0.1f,"easetype","easeOutExpo"));
	}
}
