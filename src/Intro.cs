/*
 * Places the camera at Campoint1, then moves it to Campoint2 and Campoint3 once a second, each
 * time facing the player body. It then enables camfollow and disables itself.
 */
using UnityEngine;

public class Intro:MonoBehaviour
{
	int i=1;
	void Start()
	{
		transform.position=GameObject.Find("Campoint1").transform.position;
		transform.LookAt(GameObject.FindWithTag("Playerbody").transform);
		InvokeRepeating("Changecam",1,1);
	}
	void Changecam()
	{
		i++;
		if(i<4)
		{
		transform.position=GameObject.Find("Campoint"+i).transform.position;
		transform.LookAt(GameObject.FindWithTag("Playerbody").transform);	
		}
		// Changecam first runs one second after Start, so i reaches 4 on the third call, three
		// seconds in.
		if(i==4)
		{
		GetComponent<camfollow>().enabled=true;	
		GetComponent<Intro>().enabled=false;	
		}
	}
}
