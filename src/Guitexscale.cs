/*
 * Turns a button's size into two scale factors, ydashval and zval, that callers read after calling
 * buttoncalculations.
 */
using UnityEngine;

class Guitexscale:MonoBehaviour
{
	static float xval;
	static float xdashval;
	public static  float ydashval;
	public static  float zval;	
	static  void xfun(float buttonwidth,float buttonheight)
	{
		xval=(buttonwidth/buttonheight);
	}
	static void xdashfun(float buttonwidth, float pageres,float minscreen)
	{
		xdashval=((buttonwidth*minscreen)/pageres);
	} 
	static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/(xdashval);
	}
	static void zfun()
	{
	zval=xval*ydashval;
	}	
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		
		// The four steps must run in this order, because each one reads static values that the
		// step before it stored. For example, width 200, height 100, pageres 1280 and minscreen
		// 720 give xval 2, xdashval 112.5, ydashval 6.4 and zval 12.8.
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();	
	}
}
