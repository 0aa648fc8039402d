/*
 * Stretches the splash texture over the whole screen and destroys this object once the Menu scene
 * is loaded.
 */
using UnityEngine;

public class SplasLoading:MonoBehaviour
{
	public GUITexture SplasScreen;
	void Start()
	{
		SplasScreen.pixelInset =new Rect(0.0f,0.0f,Screen.width,Screen.height);
	}
	void Update()
	{
		if(Application.loadedLevelName=="Menu")
		{	
			Destroy(gameObject);	
		}
	}
}
