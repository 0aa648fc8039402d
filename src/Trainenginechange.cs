using UnityEngine;

/// <summary>
/// Sits on Trainengines, whose children are the five engines in order. Select shows the Unlock
/// texture for an owned locomotive; a locked one shows the Locked texture and Upgradebuy the Buy one.
/// </summary>
public class Trainenginechange : MonoBehaviour {
	public Texture Unlock;
	public Texture Locked;
	public Texture Buy;
	string[] trainunlocked={gameEnum.Train1unlocked,gameEnum.Train2unlocked,gameEnum.Train3unlocked,gameEnum.Train4unlocked,gameEnum.Train5unlocked};
	public void changeengine(){
		int i=1;
		foreach(Transform engine in transform){
			engine.gameObject.SetActive(i==Menu.Trainnumber);
			i++;
		}
		if(PlayerPrefs.GetString(trainunlocked[Menu.Trainnumber-1])=="true"){
			GameObject.Find("Select").guiTexture.texture=Unlock;
			GameObject.Find("Upgradebuy").guiTexture.texture=null;
		}
		else{
			GameObject.Find("Select").guiTexture.texture=Locked;
			GameObject.Find("Upgradebuy").guiTexture.texture=Buy;
		}
	}
}
