/*
 * Scrolls the texture offset of one material on this renderer over time. With front set it moves
 * the offset vertically, and backward reverses that; otherwise it moves it horizontally, and
 * ToLeft reverses that.
 */
using UnityEngine;


public class ArrowPanelAnimation:MonoBehaviour
{
	public bool StartAnimation=true;
	public bool ToLeft;			//If Texture Offset Moves to Left Make it true
	public bool backward;	
	public bool front;
	public float AnimationSpeed=1.0f;	
	public float offset;
	public int indexValue;	
	void FixedUpdate()
	{		
			// The offset is recomputed from game time at each step, so AnimationSpeed is in units
			// per second. For example, speed 2 at 3 seconds gives an offset of 6.
			offset=Time.time*AnimationSpeed;
			
			if(front)
			{
				if(backward)
			 	offset*=-1;			 	
			renderer.materials[indexValue].mainTextureOffset=new Vector2(renderer.materials[indexValue].mainTextureOffset.x,offset);
				if(offset>=10||offset<=-10)
			 	{
			 		offset=0;
			 	}
			}
			else
			{
			 	if(ToLeft)
			 	offset*=-1;
			renderer.materials[indexValue].mainTextureOffset=new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
				if(offset>=10||offset<=-10)
			 	{
			 		offset=0;
			 	}
			}
	}
}
