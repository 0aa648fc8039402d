using UnityEngine;

public class Levelsdrag:MonoBehaviour
{
	Vector2 pos1;
	Vector2 pos2;
	bool ishold;
	public Transform Parent;
	void Start()
	{
	
	}
	void Update()
	{
		if(ishold)
		{
		pos2=Input.mousePosition;
		
		// While held, the strip moves each frame by the drag so far over 10000, either way, once
		// that passes 10 pixels. For example, 100 px moves it 0.01 a frame.
		float drag=(pos2.x-pos1.x)/10000;
		print("asdfa "+drag);
		if(drag>0.001f||drag<-0.001f)
			{			
			iTween.MoveTo(Parent.gameObject,iTween.Hash("x",(Parent.position.x)+(drag),"time",0,"delay",0,"easetype","easeiNExpo"));
			}
		}
	}
	void OnMouseDown()
	{
	ishold=true;
	pos1=Input.mousePosition;
	pos2=Input.mousePosition;
	}
	void OnMouseUp()
	{
		ishold=false;
		pos1=Vector2.zero;
		pos2=Vector2.zero;
	}
}
