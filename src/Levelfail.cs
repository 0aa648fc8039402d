/*
 * Runs the level fail screen. Start asks the ad manager for a popup. If the level is not marked
 * completed, it also stores the failed flag, moves the controls out of view, scales the child
 * textures, fills the screen with Bg, tweens the panels in and queues an ad. Update sends each
 * left click to clickcontrol, which leads to the menu or restarts the scene.
 */
using System;

using UnityEngine;

public class Levelfail:MonoBehaviour
{
	void Start()
	{		
		if(OBMENOAdsManager.Instance)
		OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
		// Skips all setup when the level was already marked completed, so a late fail cannot
		// overwrite that result.
		if(PlayerPrefs.GetString("isLevelCompleted")!="true")
		{
		PlayerPrefs.SetString("isLevelFailed","true");		
		// Moves the four control objects to x 10, far outside the 0 to 1 range that the tweens on
		// this screen use.
		GameObject.Find("Left").transform.position=new Vector3(10,0,0);
		GameObject.Find("Accel").transform.position=new Vector3(10,0,0);
		GameObject.Find("Right").transform.position=new Vector3(10,0,0);
		GameObject.Find("Basetexture").transform.position=new Vector3(10,0,0);		
		foreach(Transform row in transform)
		{
		// Uses the same scaling as the level complete screen, so on a screen 1280 wide each inset
		// keeps its size.
		Guitexscale.buttoncalculations(row.guiTexture.pixelInset.width,row.guiTexture.pixelInset.height,1280,720);
		row.guiTexture.pixelInset=new Rect(0,0,(Screen.width/Guitexscale.ydashval),(Screen.width/Guitexscale.zval));
		}	
		GameObject.Find("Bg").guiTexture.pixelInset=new Rect(0.0f,0.0f,Screen.width,Screen.height);
		//Gui Tweens		
		iTween.MoveTo(GameObject.Find("Title").gameObject,iTween.Hash("y",0.63,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		// Staggered delays of 0.1 to 0.2 seconds bring the panels in one after another.
		iTween.MoveTo(GameObject.Find("Home").gameObject,iTween.Hash("y",0.325,"time",0.1f,"delay",0.15,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.2,"time",0.1f,"delay",0.18,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Restart").gameObject,iTween.Hash("y",0.45,"time",0.1f,"delay",0.17,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Box").gameObject,iTween.Hash("alpha",1,"time",0.1f,"delay",0.2,"easetype","easeOutExpo"));		
		iTween.FadeTo(GameObject.Find("Bg").gameObject,iTween.Hash("alpha",0.5,"time",0.1f,"delay",0.12,"easetype","easeOutExpo"));
		Invoke("Showad",0.01f);
		}
	}
	void Showad()
	{
		print(" add in Level Fail");
		if(OBMENOAdsManager.Instance)
		OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
		clickcontrol(Input.mousePosition);	
		}
	}
	void clickcontrol(Vector2 pos)
	{		
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{			
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
			Application.LoadLevel("Menu");
		}
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
		{			
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
			// Reloads the scene that is open by its name, so it needs no level number.
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
