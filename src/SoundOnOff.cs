/*
 * A GUI texture button that switches all audio on or off. The choice is kept in PlayerPrefs under
 * Sound and shown as the on or off texture.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour 
{

	public Texture onTexture;
	public Texture OffTexture;
	
	
	void Start()
	{
		FirstTimeSoundOn();
		CheckSound();	
	}
	
	
	void Update()
	{
		// A press counts only if the mouse is inside the texture's screen rect in the same frame
		// the button goes down.
		if(transform.guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0))
			{
				SwitchSound();
			}
		}	
	}
		
	void FirstTimeSoundOn()
	{
	  // OneTimeSoundCheck is still 0 only on the first run, so sound defaults to On exactly once.
	  if(PlayerPrefs.GetInt("OneTimeSoundCheck") == 0)
	  {
		Debug.Log("SoundOn");
		PlayerPrefs.SetString("Sound","On");		
		PlayerPrefs.SetInt("OneTimeSoundCheck",1);		
		AudioListener.volume=1.0f;
	  }
	}
	
	void CheckSound()
	{
	 // Any stored value other than On counts as off, in both CheckSound and SwitchSound.
	 if(PlayerPrefs.GetString("Sound")!= "On")
	 {
		AudioListener.volume=0.0f;	
 		transform.guiTexture.texture=OffTexture;			
	 }
	 else
	 {
		AudioListener.volume=1.0f;
		transform.guiTexture.texture=onTexture;		
	 }
	}
	
	void SwitchSound()
	{
	 if(PlayerPrefs.GetString("Sound")!= "On")
	 {
		transform.guiTexture.texture=onTexture;
		Debug.Log("On");
		PlayerPrefs.SetString("Sound","On");							
		AudioListener.volume=1.0f;	
	 }
	 else
	 {
		AudioListener.volume=0.0f;	
		transform.guiTexture.texture=OffTexture;
		PlayerPrefs.SetString("Sound","Off");	
		Debug.Log("Off");
	 }
	}
}
