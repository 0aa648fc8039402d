using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class Camcheck:MonoBehaviour
{
	int camvalue;
	public static bool iscamcheck;
	public static bool issubway;
	public static bool isnearfinish;
	/// <summary>
	/// These statics outlive the scene, so they are reset whenever a scene starts.
	/// </summary>
	void Start()
	{
		iscamcheck=false;
		issubway=false;
		isnearfinish=false;
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Camtrigger")
		{		
			// The current view is saved before waitforcam overwrites camview, so it can be
			// restored; a trigger during a wait keeps the view saved before it.
			if(!iscamcheck)
			camvalue=camfollow.camview;
			StartCoroutine(waitforcam());
			
		}
		if(col.gameObject.tag=="Subwayenter")
		{
		issubway=true;	
		}
		if(col.gameObject.tag=="Subwayexit")
		{
		issubway=false;	
		}	
		if(col.gameObject.tag=="Nearfinish")
		{
		isnearfinish=true;	
		}
	}
	IEnumerator waitforcam()
	{
			// The int Range excludes its maximum, so this gives 4 or 5. That value is both the
			// temporary view and the wait time in seconds.
			int timecount=UnityEngine.Random.Range(4,6);
			iscamcheck=true;
			camfollow.camview=timecount;
			yield return new WaitForSeconds(timecount);
			camfollow.angle=0;
			camfollow.camview=camvalue;
			iscamcheck=false;
			print("asdfasdfasdfasdf");
	}
}
