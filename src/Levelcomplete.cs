/*
 * Runs the level complete screen. Awake asks the ad manager for a popup. Start runs only when the
 * PlayerPrefs flags mark the level as completed and not failed. It then scales the Levelgroup
 * textures, tweens the panels onto the screen, shows the scores, unlocks the next level, adds the
 * total to the saved money and queues an ad. Update sends each left click to clickcontrol, which
 * handles the share, Next and Restart buttons.
 */
using System;

using UnityEngine;

public class Levelcomplete: MonoBehaviour
{
	
	/// <summary>
	/// The reference page size that GuiTextureSizer scales from. For example, a texture 640 wide
	/// becomes 960 pixels on a screen 1920 wide.
	/// </summary>
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;
	public Transform Levelgroup;
	GameObject Levelscore;
	GameObject Totalscore;
	GameObject Cash;
	public GUITexture runrun3d2Gui;
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
	{
	guitextureName.pixelInset=new Rect(0f,0f,(Screen.width*(textureWidth/buildTexPageWidth)),(Screen.height* (textureHeight/buildTexPageHeight)) ) ;
	}	
	void Awake()
	{
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
	}
	void Start()
	{	
		// Both flags must hold exactly these strings. Otherwise none of the setup, tweens or
		// scoring below runs.
		if(PlayerPrefs.GetString("isLevelCompleted")=="true" && PlayerPrefs.GetString("isLevelFailed")=="false")
		{
		audio.Play();
		Levelscore=GameObject.Find("Levelscore");
		Totalscore=GameObject.Find("Totalscore");
		Cash=GameObject.Find("Cash");
		foreach(Transform row in Levelgroup)
		{
		// Each inset is rebuilt from its own current size: width Screen.width/ydashval and height
		// Screen.width/zval. For example, a 200x100 inset on a screen 1280 wide gives ydashval 6.4
		// and zval 12.8, so it stays 200x100; wider screens enlarge it in proportion.
		Guitexscale.buttoncalculations(row.guiTexture.pixelInset.width,row.guiTexture.pixelInset.height,1280,720);
		row.guiTexture.pixelInset=new Rect(0,0,(Screen.width/Guitexscale.ydashval),(Screen.width/Guitexscale.zval));
		}
		// BackGround/Alpha Fadein
		iTween.FadeTo(GameObject.Find("Bg").gameObject,iTween.Hash("alpha",0.5,"time",0.1f,"delay",0.1,"easetype","easeInExpo"));
		//Footers Movements
		iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",0.88,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",0.02,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		
		//Next/Restart .....Movements
		iTween.MoveTo(GameObject.Find("Next").gameObject,iTween.Hash("y",0.08,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.08,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Restart").gameObject,iTween.Hash("y",0.08,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		
		//Scorepopup & Gametext
		iTween.MoveTo(GameObject.Find("Scorepopup").gameObject,iTween.Hash("y",0.36,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Gametext").gameObject,iTween.Hash("y",0.55,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		//facebook tweet
		iTween.MoveTo(GameObject.Find("Facebook").gameObject,iTween.Hash("y",0.345,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));

		iTween.MoveTo(runrun3d2Gui.gameObject,iTween.Hash("y",0.41,"time",0.1,"delay",0.15,"easetype","easeOutExpo"));
		//Gui TextMovements
		GameObject.Find("Bg").guiTexture.pixelInset=new Rect(0.0f,0.0f,Screen.width,Screen.height);
		iTween.MoveTo(Levelscore,iTween.Hash("x",0.83,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		iTween.MoveTo(Totalscore,iTween.Hash("x",0.83,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		iTween.MoveTo(Cash,iTween.Hash("x",0.82,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		
		// Font size follows the screen width, so 1280 pixels gives 25.
		Levelscore.guiText.fontSize=Screen.width/50;
		Totalscore.guiText.fontSize=Screen.width/50;
		Cash.guiText.fontSize=Screen.width/50;
		//Score
		Levelscore.guiText.text=""+Leveltarget.mee.Levelscore;	
		// The unlock count rises only when the finished level equals the current count, so
		// replaying an earlier level does not unlock anything.
		if(Leveltarget.currentlevel==PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);	
		}
		//Score
		float totalscore=0;
		// When Finishedtime is above half of Timeseconds the score is multiplied by 2.5, otherwise
		// by 2. For example, score 100 with Timeseconds 60 and Finishedtime 40 gives 250.
		if(Leveltarget.mee.Finishedtime>Leveltarget.mee.Timeseconds/2)	
		{		
		totalscore=Leveltarget.mee.Levelscore*2.5f;
		}
		else
		{
		totalscore=Leveltarget.mee.Levelscore*2.0f;	
		}
		Totalscore.guiText.text=""+totalscore;	
		// The total is cut to an int before it is added to the money, so 252.5 adds 252.
		PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)+(int)totalscore);
		Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
		// The ad is queued 0.1 seconds later instead of being shown within Start.
		Invoke("Showad",0.1f);
		}
	}
	void Showad()
	{
		print(" add in Level complete");	
		if(OBMENOAdsManager.Instance)
		OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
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
		// The checks are independent ifs, not else-ifs, and they look up the buttons with
		// GameObject.Find on every click.
		if(runrun3d2Gui.GetScreenRect().Contains(pos) && OBMENOAdsManager.Instance)
		{
          OBMENOAdsManager.Instance.Share();
        }
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
		{	
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
			// Next sets Menu.islevelcomplete for every level except level 10, where it clears it.
			if(Leveltarget.currentlevel!=10)
			{
			Menu.islevelcomplete=true;
			}
			else
			{
			Menu.islevelcomplete=false;
			}
		Application.LoadLevel("Menu");
		}
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos))
		{			
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
			// Builds the scene name from the level number, so level 3 loads LEVEL3.
			Application.LoadLevel("LEVEL"+Leveltarget.currentlevel);
		}
		// A hit on Facebook is detected but nothing happens.
		if(GameObject.Find("Facebook").guiTexture.HitTest(pos))
		{
		}
	}
	
}
