/*
 * A store screen with three buttons, each starting an in-app purchase through Billing with its own
 * product id. Update sends every left click to MovingControls. The onTimeclick flag blocks new
 * purchases while one is in progress. purchaseFailedEvent clears it so the buttons work again.
 */
using System;
using UnityEngine;


public class JStore:MonoBehaviour
{
	Vector3 Store_Textpos=new Vector3(0.4f,0.85f,2f);
	GUITexture Store_Text;	
	
	Vector3 noadspos=new Vector3(0.06f,0.19f,1f);
	GUITexture noads;
	
	Vector3 unlockgunspos=new Vector3(0.36f,0.19f,1f);
	GUITexture unlockguns;
	
	Vector3 unlockgunslevelspos=new Vector3(0.66f,0.19f,1f);
	GUITexture unlockgunslevels;
	
	Vector3 Exit_BTpos=new Vector3(0f,0f,2f);
	GUITexture Exit_BT;	
	
	Vector3 Buy1pos=new Vector3(0.11f,0.15f,1f);
	GUITexture Buy1;

	Vector3 Buy2pos=new Vector3(0.42f,0.15f,1f);
	GUITexture Buy2;
	
	Vector3 Buy3pos=new Vector3(0.71f,0.15f,1f);
	GUITexture Buy3;

	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;

	/// <summary>
	/// Set when a purchase starts. Only Start and purchaseFailedEvent clear it, so after a purchase
	/// that does not fail, the buttons stay inactive.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;
	public GameObject storeObj;
	void Start () 
	{
		checkLocks();
		// The handler is added on each Start and is not removed anywhere in this class.
		Billing.purchaseFailedEvent+=purchaseFailedEvent;
		onTimeclick=false;
	}

	void checkLocks(){
	}

	void purchaseFailedEvent(string error,int errorCode)
	{
		onTimeclick=false;
	}
	void queryInventoryFailedEvent(string error)
	{
	}
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
			MovingControls(Input.mousePosition);	
	}
	
	void MovingControls(Vector2 position)
	{
		// The three checks run in order. The flag set by the first hit stops the later checks on
		// the same click, so overlapping buttons start only one purchase.
		if(btn1.GetScreenRect().Contains(position) && !onTimeclick)
		{
			// Loads the Click clip from Resources on each press and plays it at the main camera's
			// position.
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Btn Click1");
			onTimeclick=true;
			Billing.purchase("noads");
		}

		if(btn2.GetScreenRect().Contains(position) && !onTimeclick)
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Btn Click2");
			onTimeclick=true;
			Billing.purchase("unlockguns");
		}

		if(btn3.GetScreenRect().Contains(position) && !onTimeclick)
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Btn Click3");
			onTimeclick=true;
			Billing.purchase("unlockgunslevels");
		}
	}
}
