using UnityEngine;

/// <summary>
/// The locomotive upgrade page. The fade in starts after Menu.Fadein's own fades have ended, since
/// Menu.Start may call Upgradeup first.
/// </summary>
public class Upgradepage : MonoBehaviour {
	public static Upgradepage mee;
	string[] page={"Select","Status","Next","Previous","Trainname"};
	void Awake(){
		mee=this;
	}
	public void Upgradeup(){
		Menu.isupgrade=true;
		foreach(string name in page)
			iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha",0.5f,"time",0.5f,"delay",0.25f,"easetype","easeOutExpo"));
	}
	public void Upgradedown(){
		Menu.isupgrade=false;
		foreach(string name in page)
			iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha",0,"time",0.25f,"delay",0.1f,"easetype","easeOutExpo"));
	}
}
