using UnityEngine;

/// <summary>
/// Sits on the level's finish. The time left counts down from Timeseconds; the Playerbody reaching
/// the finish in time shows the complete screen, running out of time shows the fail screen.
/// </summary>
public class Leveltarget : MonoBehaviour {
	public static Leveltarget mee;
	public static int currentlevel;
	public int Levelscore;
	public float Timeseconds;
	public float Finishedtime;
	public GameObject Levelcompletescreen;
	public GameObject Levelfailscreen;
	bool isfinished;
	void Awake(){
		mee=this;
		currentlevel=Menu.Levelnumber;
	}
	void Start(){
		PlayerPrefs.SetString("isLevelCompleted","false");
		PlayerPrefs.SetString("isLevelFailed","false");
		Finishedtime=Timeseconds;
	}
	void Update(){
		if(isfinished)
			return;
		Finishedtime-=Time.deltaTime;
		if(Finishedtime<=0){
			Finishedtime=0;
			isfinished=true;
			Levelfailscreen.SetActive(true);
		}
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Playerbody"&&!isfinished){
			isfinished=true;
			PlayerPrefs.SetString("isLevelCompleted","true");
			Levelcompletescreen.SetActive(true);
		}
	}
}
