/*
 * Fades in Plane starting half a second in, then loads Menu at three seconds.
 */
using UnityEngine;

public class Premenu:MonoBehaviour
{
	 
	void Start()
	{
		Invoke("Gotomenu",3f);
		iTween.FadeTo(GameObject.Find("Plane"),iTween.Hash("alpha",1,"time",1,"delay",0.5,"easeType","easeOutQuad"));
	}
	void Gotomenu()
	{
		Application.LoadLevel("Menu");
	}
}
