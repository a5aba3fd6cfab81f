/*
 * Derives zval, the scale the bird controllers use for their sideways limit, from a button's size
 * and screen measures; buttoncalculations chains the steps, and zval works out to
 * pageres/buttonheight, e.g. 800/50 = 16.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public static float zval=0;
	public static float xval=0;
	public static float xdashval=0;
	public static float ydashval=0;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;


	public static void xfun(float buttonwidth,float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	
	}
	
	public static void  xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;

	}
	
	public static void ydashfun(float minscreen,float xdashval)
	{
		
		
        ydashval = minscreen / xdashval;

	}
	
	public static void zfun()
	{
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// The parameters hide the static fields of the same names, which stay unset; ydashfun must
	/// follow xdashfun because it reads xdashval.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		
		
		xfun(buttonwidth,buttonheight);
		xdashfun( buttonwidth, pageres,  minscreen);
	    ydashfun(minscreen,xdashval);
		zfun();
		
	}
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
	}
}
