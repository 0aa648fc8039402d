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
		
		// Two divisions by 10000 make the move tiny. Only rightward drags over 10 pixels pass the
		// test. For example, 100 px gives drag 0.01 and a shift of 0.000001.
		float drag=(pos2.x-pos1.x)/10000;
		print("asdfa "+drag);
		if(drag>0.001f)
			{			
			iTween.MoveTo(Parent.gameObject,iTween.Hash("x",(Parent.position.x)+(drag)/10000,"time",0,"delay",0,"easetype","easeiNExpo"));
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
